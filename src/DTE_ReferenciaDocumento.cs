using System;

namespace dte
{
	/// <summary>
	/// Esta clase contiene la lógica de la Referencia de documento dentro del Documento Tributario Electrónico
	/// </summary>
	public class DTE_ReferenciaDocumento
	{
		#region "Instanciador"

		
		/// <summary>
		/// Only CodigoReferencia reads this flag. The other properties behave the same whatever it
		/// is set to.
		/// </summary>
		bool verificarValoresVacios = true;
		/// <summary>
		/// Se necesita instanciar la clase indicando si debe asumir que hay valores vacíos en el representación impresa
		/// </summary>
		/// <param name="verificarValoresVacios">Verdadero (fuerza a que necesita los valores vacíos), Falso (no busca estricta precisión)</param>
		public DTE_ReferenciaDocumento(bool verificarValoresVacios)
		{
			this.verificarValoresVacios = verificarValoresVacios;
		}
		#endregion

		#region "Número de línea"
		/// <summary>
		/// Número de orden de la línea (Referencia)
		/// </summary>
		object _NumeroLineaReferencia;
		public object NumeroLineaReferencia
		{
			get
			{
				if (_NumeroLineaReferencia == null) { throw new Exception("El número de linea de la referencia no puede estar vacío."); }
				else { return this._NumeroLineaReferencia; }
			}
			set
			{
				int maxDigitosEntero = 2;

				if (value == null) { _NumeroLineaReferencia = string.Empty; }
				else if (value.ToString().Equals("null")) { this._NumeroLineaReferencia = string.Empty; }
				else
				{
					if (value.ToString().Equals("")) { throw new Exception("El número de linea de la referencia no puede estar vacío."); }
					else
					{
						try
						{
							// Int16.Parse caps input at 32767. The limit of 40 and the digit check
							// below are rethrown with the generic catch message.
							int numLinea = Int16.Parse(value.ToString());

							if (numLinea > 40) { throw new Exception("El número de linea de la referencia no puede ser mayor a 40"); }
							else if (numLinea.ToString().Length > maxDigitosEntero) { throw new Exception("El número de linea de la referencia no puede tener más de " + maxDigitosEntero.ToString() + " dígitos."); }
							else { this._NumeroLineaReferencia = numLinea; }
						}
						catch { throw new Exception("El número de linea de la referencia debe ser numérico, entero y menor a 100"); }
					}
				}
			}
		}
		#endregion

		#region "Tipo documento"
		  object _TipoDocumentoReferencia;
		public object TipoDocumentoReferencia
		{
		    get
		    {
		        if (_TipoDocumentoReferencia == null) { throw new Exception("El tipo de documento de referencia no puede estar vacío."); }
		        else { return this._TipoDocumentoReferencia; }
		    }
		    set
		    {
				//Cambiar del valor de la descripción al valor de texto de la enumeración
				try
				{
					value = Tipos.GetValueFromDescription<Tipos.TipoDT>(value.ToString());
				}
				catch { }

				// Names and descriptions become the numeric code. Any other text passes through
				// unchanged and is limited only to 3 characters.
				if (!Helper.EsValorVacio(value))
				if (Enum.IsDefined(typeof(Tipos.TipoDT), value))
				{
					if (value is string) { value = Enum.Parse(typeof(Tipos.TipoDT), value.ToString()); }
					value = ((int)((Tipos.TipoDT)value)).ToString();
				}

			    int maxCaracteres = 3;
		
		        if (value == null) { _TipoDocumentoReferencia = string.Empty; }
		        else if (value.Equals("null")) { this._TipoDocumentoReferencia = string.Empty; }
		        else if (value.Equals("")) { this._TipoDocumentoReferencia = string.Empty; }
		        else
		        {
		            if (value.ToString().Length > maxCaracteres) { throw new Exception("El tipo de documento de referencia no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
		            else { this._TipoDocumentoReferencia = value.ToString().Trim(); }
		        }
		    }
		}
		#endregion

		#region "Indicador global"
		/// <summary>
		/// Indica que esta referencia es global para todo el DTE
		/// OJO: Si el documento es una Guía de Despacho (52) este indicador es obligatorio
		/// </summary>
		object _IndicadorGlobal;
		public object IndicadorGlobal
		{
			get
			{
				// Reading stores an empty string, so an unset indicator never throws.
				if (_IndicadorGlobal == null) { _IndicadorGlobal = string.Empty; }
				return this._IndicadorGlobal;
			}
			set
			{
				int maxCaracteres = 1;

				if (value == null) { _IndicadorGlobal = string.Empty; }
				else if (value.Equals("null")) { this._IndicadorGlobal = string.Empty; }
				else if (value.Equals("")) { this._IndicadorGlobal = string.Empty; }
				else
				{
					if (value.ToString().Length > maxCaracteres) { throw new Exception("El indicador global no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._IndicadorGlobal = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Folio"
		/// <summary>
		/// Folio del documento de referencia
		/// OJO: Tipo 0 (Venta por emitir), FndRef 1: Anula operaciones anteriores
		/// </summary>
		object _FolioReferencia;
		public object FolioReferencia
		{
			get
			{
				if (_FolioReferencia == null) { throw new Exception("El folio de la referencia no puede estar vacío."); }
				else { return this._FolioReferencia; }
			}
			set
			{
				// Folio is kept as text, up to 18 characters, and is trimmed after the length
				// check.
				int maxCaracteres = 18;

				if (value == null) { _FolioReferencia = string.Empty; }
				else if (value.Equals("null")) { this._FolioReferencia = string.Empty; }
				else
				{
					if (value.Equals("")) { throw new Exception("El folio de la referencia no puede estar vacío."); }
					else if (value.ToString().Length > maxCaracteres) { throw new Exception("El folio de la referencia no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._FolioReferencia = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "RUT otro contribuyente"
		/// <summary>
		/// RUT del otro contribuyente (Obligatorio si no agrega otra identificación
		/// </summary>
		object _RUTOtroContribuyente;
		public object RUTOtroContribuyente
		{
			get
			{
				if (_RUTOtroContribuyente == null) { _RUTOtroContribuyente = string.Empty; }
				return this._RUTOtroContribuyente;
			}
			set
			{
				int maxCaracteres = 10;

				if (value == null) { _RUTOtroContribuyente = string.Empty; }
				else if (value.Equals("null")) { this._RUTOtroContribuyente = string.Empty; }
				else if (value.Equals("")) { this._RUTOtroContribuyente = string.Empty; }
				else
				{
					if (value.ToString().Length > maxCaracteres) { throw new Exception("El RUT del otro contribuyente no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._RUTOtroContribuyente = value.ToString().Trim(); }
				}

			}
		}

		/// <summary>
		/// Identificación alterna del Contribuyente (En caso de que se omita el RUTOtroContribuyente, se puede agregar algún otro identificador, grande y sin formato)
		/// </summary>
		object _IdentificacionAdicionalOtroContribuyente;
		public object IdentificacionAdicionalOtroContribuyente
		{
			get
			{
				if (_IdentificacionAdicionalOtroContribuyente == null) { _IdentificacionAdicionalOtroContribuyente = string.Empty; }
				return this._IdentificacionAdicionalOtroContribuyente;
			}
			set
			{
				int maxCaracteres = 20;

				if (value == null) { _IdentificacionAdicionalOtroContribuyente = string.Empty; }
				else if (value.Equals("null")) { this._IdentificacionAdicionalOtroContribuyente = string.Empty; }
				else if (value.Equals("")) { this._IdentificacionAdicionalOtroContribuyente = string.Empty; }
				else
				{
					if (value.ToString().Length > maxCaracteres) { throw new Exception("El identificador adicional del otro contribuyente no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._IdentificacionAdicionalOtroContribuyente = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Fecha"
		/// <summary>
		/// Fecha del documento e referencia (Emisión de la referencia)
		/// Formato: día-mes-año (Ej: 10-01-2016)
		/// </summary>
		object _FechaReferencia;
		public object FechaReferencia
		{
			get
			{
				if (_FechaReferencia == null) { throw new Exception("La fecha del documento de refencia no puede estar vacía."); }
				else { return this._FechaReferencia; }
			}
			set
			{
				if (value == null) { _FechaReferencia = string.Empty; }
				else
				{
					if (value.Equals("")) { throw new Exception("La fecha del documento de refencia no puede estar vacía."); }
					else if (value.Equals("null")) { this._FechaReferencia = string.Empty; }
					else
					{
						try
						{
							// Read day first whatever the culture and normalised to yyyy-MM-dd, e.g.
							// "10-01-2016" becomes "2016-01-10".
							this._FechaReferencia = Helper.LeerFecha(value).ToString("yyyy-MM-dd");
						}
						catch { throw new Exception("La fecha del documento de refencia debe estar en formato Datetime"); }
					}
				}
			}
		}
		#endregion

		#region "Códigos de referencia"
		/// <summary>
		/// Código de referencia (anular, modificar o corregir los montos)
		/// Tipos.CodigoReferencia valores:
		/// 1: Anula Documento de Referencia
		/// 2: Corrige texto del Documento de Referencia
		/// 3: Corrige montos
		/// 4: Referencia a otros documetnos
		/// </summary>
		object _CodigoReferencia;
		public object CodigoReferencia
		{
			get
			{
				// With the flag on, an unset code throws on every read; with it off, it reads as "".
				if (_CodigoReferencia == null) { 
					if (verificarValoresVacios) { throw new Exception("El código de referencia no puede estar vacío."); }
					_CodigoReferencia = string.Empty;
				}
				return this._CodigoReferencia;
			}
			set
			{
				
				//Cambiar del valor de la descripción al valor de texto de la enumeración
				try
				{
					value = Tipos.GetValueFromDescription<Tipos.CodigoReferencia>(value.ToString());
				}
				catch { }

				if (!Helper.EsValorVacio(value))
				if (Enum.IsDefined(typeof(Tipos.CodigoReferencia), value))
				{
					if (value is string) { value = Enum.Parse(typeof(Tipos.CodigoReferencia), value.ToString()); }
					value = ((int)((Tipos.CodigoReferencia)value)).ToString();
				}
				else
				{
					int i;
					// Numeric text is kept only if it names a defined code; anything non-numeric
					// is rejected here.
					if (Int32.TryParse(value.ToString(), out i))
					{
						if (!Enum.IsDefined(typeof(Tipos.CodigoReferencia), ((Tipos.CodigoReferencia)i).ToString())) { throw new Exception("El código de referencia proporcionado no corresponde a ninguno de los códigos disponibles"); }
					}
					else { throw new Exception("El valor de El código de referencia proporcionado proporcionado no es numérico"); }
				}

				int maxDigitosEntero = 1;

				if (value == null) { _CodigoReferencia = string.Empty; }
				else if (value.ToString().Equals("null")) { this._CodigoReferencia = string.Empty; }
				else if (value.ToString().Equals(""))
				{
					// With the flag off, an empty value leaves the previous code in place.
					if (this.verificarValoresVacios) { throw new Exception("El código de referencia no puede estar vacío."); }
				}
				else
				{
					try
					{
						// The stored code is an int of one digit. The length error is rethrown
						// with the generic "menor a 10" message.
						int codReferencia = Int16.Parse(value.ToString());

						if (codReferencia.ToString().Length > maxDigitosEntero) { throw new Exception("El código de referencia no puede tener más de " + maxDigitosEntero.ToString() + " dígitos."); }
						else { this._CodigoReferencia = codReferencia; }
					}
					catch { throw new Exception("El código de referencia debe ser numérico, entero y menor a 10"); }
				}
			}
		}
		#endregion

		#region "Razón de la referencia"
		/// <summary>
		/// Es el "glosa" del documento de referencia, Por ejemplo: "Texto a corregir: xxxxxx, y el texto corregido es: realidad 2922-IA"
		/// </summary>
		object _RazonReferencia;
		public object RazonReferencia
		{
			get
			{
				if (_RazonReferencia == null) { _RazonReferencia = string.Empty; }
				return this._RazonReferencia;
			}
			set
			{
				int maxCaracteres = 90;

				if (value == null) { _RazonReferencia = string.Empty; }
				else if (value.Equals("null")) { this._RazonReferencia = string.Empty; }
				else if (value.Equals("")) { this._RazonReferencia = string.Empty; }
				else
				{
					// Longer text is cut to 90 characters and then trimmed instead of being
					// rejected.
					if (value.ToString().Length > maxCaracteres) { this._RazonReferencia = value.ToString().Substring(0, maxCaracteres).Trim(); }
					else { this._RazonReferencia = value.ToString().Trim(); }
				}
			}
		}
		#endregion
	}
}
