/*
 * Holds one subtotal line of the cover of a DTE envelope: a document type code and a count of
 * documents. Each value can come as text, a number or, for the type, an enum name or description,
 * and is kept as a boxed int. Getters return DBNull.Value while a property is unset. Instances are
 * collected in EnvioDTE_Caratula.Subtotales.
 */
using System;

namespace dte
{
	public class EnvioDTE_CaratulaSubTotales
    {
		#region "Tipo de documento"
		/// <summary>
		/// Tipo de documento del los subtotales del Envio de los DTE
		/// </summary>
		object _TipoDTE;
		public object TipoDTE
		{
			get
			{
				if (_TipoDTE == null) { return DBNull.Value; }
				else { return this._TipoDTE; }
			}
			set
			{
				//Cambiar del valor de la descripción al valor de texto de la enumeración
				try
				{
					// Turns a description text into its enum value; any exception from this lookup
					// is swallowed, and the value then passes on unchanged.
					value = Tipos.GetValueFromDescription<Tipos.TipoDTE>(value.ToString());
				}
				catch { }

				// An enum name or enum value is turned into its numeric code as text. A bare
				// number skips this branch and must be a defined code instead: casting an
				// undefined number and calling ToString gives digits, not a defined name, so the
				// check fails.
				if (Enum.IsDefined(typeof(Tipos.TipoDTE), value))
				{
					if (value is string) { value = Enum.Parse(typeof(Tipos.TipoDTE), value.ToString()); }
					value = ((int)((Tipos.TipoDTE)value)).ToString();
				}
				else
				{
					int i;
					if (Int32.TryParse(value.ToString(), out i))
					{
						if (!Enum.IsDefined(typeof(Tipos.TipoDTE), ((Tipos.TipoDTE)i).ToString())) { throw new Exception("El tipo de documento del subtotal del envio no corresponde a ninguno de los códigos disponibles"); }
					}
					else { throw new Exception("El valor de El tipo de documento del subtotal del envio proporcionado no es numérico"); }
				}

				// The code must parse as Int16, be zero or more and have at most 3 digits; for
				// example "1000" parses but has 4 digits and is rejected.
				int maxDigitosEntero = 3;

				if (value == null) { _TipoDTE = DBNull.Value; }
				else if (value.ToString().Equals("null")) { this._TipoDTE = DBNull.Value; }
				else
				{
					if (value.ToString().Equals("")) { throw new Exception("El tipo de documento no puede estar vacío."); }
					else
					{
						try
						{
							int tipo_de_documento = Int16.Parse(value.ToString());

							if (tipo_de_documento < 0) { throw new Exception("El tipo de documento no debe ser menor que cero."); }
							else if (tipo_de_documento.ToString().Length > maxDigitosEntero) { throw new Exception("El tipo de documento no puede tener más de " + maxDigitosEntero.ToString() + " dígitos."); }
							else { this._TipoDTE = tipo_de_documento; }
						}
						catch { throw new Exception("El tipo de documento debe ser numérico, entero y menor a 32000"); }
					}
				}
			}
		}
		#endregion
		#region "CantidadDocumentos"

		/// <summary>
		/// Cantidad de documentos por tipo de documento migrado en el Envio de los DTE
		/// </summary>
		object _CantidadDocumentos;
		public object CantidadDocumentos
		{
			get
			{
				if (_CantidadDocumentos == null) { return DBNull.Value; }
				else { return this._CantidadDocumentos; }
			}
			set
			{
				// The count goes through Int16.Parse, so the 5-digit limit only holds up to 32767;
				// "40000" fails the parse and ends in the catch.
				int maxDigitosEntero = 5;

				// null and the string "null" leave the count unset, while an empty string is
				// refused.
				if (value == null) { this._CantidadDocumentos = DBNull.Value; }
				else if (value.ToString().Equals("null")) { this._CantidadDocumentos = DBNull.Value; }
				else
				{
					if (value.ToString().Equals("")) { throw new Exception("La cantidad de documentos del subtotal del envio no puede estar vacía."); }
					else
					{
						try
						{
							int cant_docs = Int16.Parse(value.ToString());

                            if (cant_docs < 0) { throw new Exception("La cantidad de documentos del subtotal del envio no debe ser menor que cero."); }
							else if (cant_docs.ToString().Length > maxDigitosEntero) { throw new Exception("La cantidad de documentos del subtotal del envio no puede tener más de " + maxDigitosEntero.ToString() + " dígitos."); }
							else { this._CantidadDocumentos = cant_docs; }
						}
						catch { throw new Exception("La cantidad de documentos del subtotal del envio debe ser numérica, entera y menor a 32000"); }
					}
				}
			}
		}
		#endregion

		public EnvioDTE_CaratulaSubTotales()
		{

		}
    }
}
