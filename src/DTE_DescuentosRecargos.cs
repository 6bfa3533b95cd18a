using System;

namespace dte
{
	/// <summary>
	/// Esta clase contiene la lógica del los descuentos o recargos de item en el detalle del Documento Tributario Electrónico
	/// </summary>
	public class DTE_DescuentosRecargos
	{
		/// <summary>
		/// Separator that Valor and ValorOtraMoneda swap in for "." before splitting the number
		/// into integer and decimal parts.
		/// </summary>
		string separador = Helper.Separador;

		#region "Instanciador"
		/// <summary>
		/// Every property starts unset. Getters for required fields throw until they are assigned.
		/// </summary>
		public DTE_DescuentosRecargos()
		{

		}
		#endregion

		#region "Números de línea"
		/// <summary>
		/// Número de orden del ítem de descuentos o recargos.
		/// </summary>
		object _NumeroLinea;
		public object NumeroLinea
		{
			get
			{
				// Reading before any assignment throws; null or "null" passed to the setter stores
				// DBNull instead.
				if (_NumeroLinea == null) { throw new Exception("El número de línea no puede estar vacío."); }
				else { return this._NumeroLinea; }
			}
			set
			{
				int maxDigitosEntero = 2;

				if (value == null) { _NumeroLinea = DBNull.Value; }
				else
				{
					if (value.ToString().Equals("null")) { this._NumeroLinea = DBNull.Value; }
					else if (value.ToString().Equals("")) { throw new Exception("El número de línea no puede estar vacío."); }
					else
					{
						try
						{
							// Any failure in this block, including the range checks below, is
							// rethrown with the generic message of the catch. For example, -3 and
							// 123 both report "menor a 100".
							var numLinea = Int32.Parse(value.ToString());

							if (numLinea < 0) { throw new Exception("El número de línea no debe ser menor que cero."); }
							else if (numLinea.ToString().Length > maxDigitosEntero) { throw new Exception("El número de línea no puede tener más de " + maxDigitosEntero.ToString() + " dígitos."); }
							else { this._NumeroLinea = numLinea; }
						}
						catch { throw new Exception("El número de línea debe ser numérico, entero y menor a 100"); }
					}
				}
			}
		}
		#endregion

		#region "Tipo movimiento"
		/// <summary>
		/// Indica si la línea corresponde a un descuento o a un recargo
		/// </summary>
		object _TipoMovimiento;
		public object TipoMovimiento
		{
			get
			{
				if (_TipoMovimiento == null) { throw new Exception("El tipo de movimiento (descuento o recargo) no puede estar vacío."); }
				else { return this._TipoMovimiento; }
			}
			set
			{
				//Cambiar del valor de la descripción al valor de texto de la enumeración
				try
				{
					// Accepts the enum description as well as its name. If the description lookup
					// fails it is ignored and the original value goes on to Enum.Parse.
					value = Tipos.GetValueFromDescription<Tipos.TipoDescuentoRecargo>(value.ToString());
				}
				catch { }

				// A null value also fails here and raises this message, so only a recognised name
				// or description gets past this point.
				try { value = Enum.Parse(typeof(Tipos.TipoDescuentoRecargo), value.ToString()); }
				catch { throw new Exception("El tipo de movimiento no corresponde a ninguno de las opciones disponibles"); }

				int maxCaracteres = 50;

				if (value == null) { _TipoMovimiento = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._TipoMovimiento = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("El tipo de movimiento (descuento o recargo) no puede estar vacío."); }
					else if (value.ToString().Length > maxCaracteres) { throw new Exception("El tipo de movimiento (descuento o recargo) no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._TipoMovimiento = value; }
				}
			}
		}
		#endregion

		#region "Glosa"
		/// <summary>
		/// Glosa descriptiva del ítem de descuento o recargo (nombre del ítem).
		/// </summary>
		object _Glosa;
		public object Glosa
		{
			get
			{
				if (_Glosa == null) { return string.Empty; }
				else { return this._Glosa; }
			}
			set
			{
				// Null, "null" and "" all become an empty glosa. Only non-empty text is checked
				// against the 45-character limit.
				int maxCaracteres = 45;

				if (value == null) { this._Glosa = string.Empty; }
				else if (value.Equals("null")) { this._Glosa = string.Empty; }
				else if (value.Equals("")) { this._Glosa = string.Empty; }
				else
				{
					// The length is checked before trimming, so surrounding spaces count toward
					// the 45 characters.
					if (value.ToString().Length > maxCaracteres) { throw new Exception("La glosa del tipo del descuento o recargo no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else { this._Glosa = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Tipo valor"
		     object _TipoValor;
		public object TipoValor
		{
		    get
		    {
		        if (_TipoValor == null) { throw new Exception("El tipo de valor no puede estar vacío."); }
		        else { return this._TipoValor; }
		    }
		    set
		    {
		        int maxCaracteres = 20;
		
		        // Null or "null" stores an empty string, which the getter returns instead of
		        // throwing.
		        if (value == null) { _TipoValor = string.Empty; }
		        else if (value.Equals("null")) { this._TipoValor = string.Empty; }
		        else
		        {
		            if (value.Equals("")) { throw new Exception("El tipo de valor no puede estar vacío."); }
		            else if (value.ToString().Length > maxCaracteres) { throw new Exception("El tipo de valor no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
		            else
		            {
						//Cadena de texto "%" (porcentaje) o "$" (monto en pesos), o un valor de la enumeración Tipos.TipoValor
						if(value.ToString() == "%") { this._TipoValor = "%"; }
						else if(value.ToString() == "$") { this._TipoValor = "$"; }
						else
						{
							if (((Tipos.TipoValor)value) == Tipos.TipoValor.Porcentaje ) { this._TipoValor = "%"; }
							else{ this._TipoValor = "$"; }
						}
		            }
			    }
		    }
		}
		#endregion

		#region "Valor"
		/// <summary>
		/// Valor del descuento o recargo del ítem, según corresponda al tipo de valor de la línea
		/// Tipos.TipoValor valores: '$', '%'
		/// </summary>
		object _Valor;
		public object Valor
		{
			get
			{
				if (_Valor == null) { return string.Empty; }
				else { return this._Valor; }
			}
			set
			{
				int cantidadEnteros = 0;
				int cantidadDecimales = 0;

				int maximoEnterosPermitido = 16;
				int maximoDecimalesPermitido = 2;

				string msg_valor_vacio = "El valor del descuento o recargo no puede estar vacío.";
				string msg_valor_numero_digitos_enteros = "El valor del descuento o recargo no puede tener más de " + maximoEnterosPermitido.ToString() + " enteros.";
				string msg_valor_numero_digitos_decimales = "El valor del descuento o recargo no puede tener más de " + maximoDecimalesPermitido.ToString() + " decimales";
				string msg_valor_numerico = "El valor del descuento o recargo debe ser numérico.";
				string msg_valor_menor_cero = "El valor del descuento o recargo no puede ser menor que cero.";

				//Siempre reemplazar el . por , para evitar problemas
				value = value?.ToString().Replace(".", this.separador);

				string[] valores = Convert.ToString(value).Split(this.separador.ToCharArray());
				// Digit counts come from the split: with "," as separator, "1234,567" gives 4
				// integer digits and 3 decimals, so it fails the 2-decimal rule.
				if (valores.GetLength(0) > 0) { cantidadEnteros = valores[0].Length; }
				if (valores.GetLength(0) > 1) { cantidadDecimales = valores[1].Length; }

				if (value == null) { _Valor = string.Empty; }
				else if (value.ToString().Equals("null")) { this._Valor = string.Empty; }
				else
				{
					if (value.ToString().Equals("")) { throw new Exception(msg_valor_vacio); }
					else if (cantidadEnteros > maximoEnterosPermitido) { throw new Exception(msg_valor_numero_digitos_enteros); }
					else if (cantidadDecimales > maximoDecimalesPermitido) { throw new Exception(msg_valor_numero_digitos_decimales); }
					else
					{
						try
						{
							// Decimal.Parse uses the current culture, so the separator has to
							// match it for "1234,5" to read as 1234.5.
							var numValor = Decimal.Parse(value.ToString());

							if (numValor < 0) { throw new Exception(msg_valor_menor_cero); }
							else { this._Valor = numValor.ToString().Replace(this.separador, "."); }
						}
						catch (FormatException) { throw new Exception(msg_valor_numerico); }
					}
				}
			}
		}
		#endregion

		#region "Valor otra moneda"
		/// <summary>
		/// Valor del descuento o recargo del ítem, según corresponda al tipo de valor de la línea
		/// Tipos.TipoValor valores: '$', '%'
		/// </summary>
		object _ValorOtraMoneda;
		public object ValorOtraMoneda
		{
			get
			{
				if (_ValorOtraMoneda == null) { return string.Empty; }
				else { return this._ValorOtraMoneda; }
			}
			set
			{
				int cantidadEnteros = 0;
				int cantidadDecimales = 0;

				// Limits for the foreign-currency amount are 14 integer digits and 4 decimals,
				// unlike Valor's 16 and 2.
				int maximoEnterosPermitido = 14;
				int maximoDecimalesPermitido = 4;

				string msg_valor_numero_digitos_enteros = "El valor en otra moneda no puede tener más de " + maximoEnterosPermitido.ToString() + " enteros.";
				string msg_valor_numero_digitos_decimales = "El valor en otra moneda no puede tener más de " + maximoDecimalesPermitido.ToString() + " decimales";
				string msg_valor_numerico = "El valor en otra moneda debe ser numérico.";
				string msg_valor_menor_cero = "El valor en otra moneda no puede ser menor que cero.";

				//Siempre reemplazar el . por , para evitar problemas
				value = value?.ToString().Replace(".", this.separador);

				string[] valores = Convert.ToString(value).Split(this.separador.ToCharArray());
				if (valores.GetLength(0) > 0) { cantidadEnteros = valores[0].Length; }
				if (valores.GetLength(0) > 1) { cantidadDecimales = valores[1].Length; }

				if (value == null) { _ValorOtraMoneda = string.Empty; }
				else if (value.ToString().Equals("null")) { this._ValorOtraMoneda = string.Empty; }
				else if (value.ToString().Equals("")) { this._ValorOtraMoneda = string.Empty; }
				else
				{
					if (cantidadEnteros > maximoEnterosPermitido) { throw new Exception(msg_valor_numero_digitos_enteros); }
					else if (cantidadDecimales > maximoDecimalesPermitido) { throw new Exception(msg_valor_numero_digitos_decimales); }
					else
					{
						try
						{
							var numValor = Decimal.Parse(value.ToString());

							if (numValor < 0) { throw new Exception(msg_valor_menor_cero); }
							else { this._ValorOtraMoneda = numValor.ToString().Replace(this.separador, "."); }
						}
						catch (FormatException) { throw new Exception(msg_valor_numerico); }
					}
				}
			}
		}
		#endregion

		#region "Indicador de exención"
		/// <summary>
		/// Es obligatorio cuando el descuento o recargo global se aplica sólo a una parte afecta o una parte exenta del DTE. Si se aplica a ambas a la vez no se debe indicar.
		/// Tipos.IndicadorExencion valores; el código 0 se guarda como vacío.
		/// </summary>
		object _IndicadorExencion;
		public object IndicadorExencion
		{
			get
			{
				if (_IndicadorExencion == null) { return string.Empty; }
				else { return this._IndicadorExencion; }
			}
			set
			{
				//Cambiar del valor de la descripción al valor de texto de la enumeración
				try
				{
					value = Tipos.GetValueFromDescription<Tipos.IndicadorExencion>(value.ToString());
				}
				catch { }

				// Both names and descriptions end up as the numeric code in text form, such as
				// "1". Empty values skip this and are cleared below.
				if (!Helper.EsValorVacio(value))
				if (Enum.IsDefined(typeof(Tipos.IndicadorExencion), value))
				{
					if (value is string) { value = Enum.Parse(typeof(Tipos.IndicadorExencion), value.ToString()); }
					value = ((int)((Tipos.IndicadorExencion)value)).ToString();
				}
				else
				{
					int i;
					if (Int32.TryParse(value.ToString(), out i))
					{
						// Numeric input is accepted only when it casts to a defined member of the
						// enumeration.
						if (!Enum.IsDefined(typeof(Tipos.IndicadorExencion), ((Tipos.IndicadorExencion)i).ToString())) { throw new Exception("El indicador de exención del descuento global no corresponde a ninguno de los códigos disponibles"); }
					}
					else { throw new Exception("El valor de El indicador de exención del descuento global proporcionado no es numérico"); }
				}

				int maxCaracteres = 50;

				if (value == null) { _IndicadorExencion = string.Empty; }
				else if (value.Equals("null")) { this._IndicadorExencion = string.Empty; }
				else if (value.Equals("")) { this._IndicadorExencion = string.Empty; }
				else
				{
					if (value.ToString().Length > maxCaracteres) { throw new Exception("El indicador de exencion no puede tener más de " + maxCaracteres.ToString() + " carácteres"); }
					else
					{
                        // Code 0 is stored as empty, so the indicator is left out when it applies
                        // to both parts.
                        if (value.ToString() == ((int)Tipos.IndicadorExencion.Ninguno).ToString()) { this._IndicadorExencion = string.Empty; }
						else { this._IndicadorExencion = value.ToString().Trim(); }
					}
				}
			}
		}
		#endregion

	}
}
