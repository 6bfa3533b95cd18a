using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using System.Web.Services.Protocols;
using dte;
using System.Reflection;

namespace dte
{
	/// <summary>
	/// Summary row for one additional tax or surcharge: code, rate, total, factor and credit.
	/// </summary>
	public class LCV_TablaImpuestosRecargos
	{

		private System.Object _CodigoImpuestoRecargo;
		private System.Object _TotalMontoImpuestoRecargo;
		private System.Object _FactorImpuestoAdicional;
		private System.Object _TotalCreditoImpuesto;
		private System.Object _TasaImpuesto;

		/// <summary>
		/// Decimal separator used to split rates and factors into integer and decimal parts; dots
		/// in the input are mapped to it first.
		/// </summary>
		private string separador = Helper.Separador;

		/// <summary>
		///  Descripción: Código del impuesto o recargo<br />    
		///  Valores permitidos: <br />14:Impuesto tasa adicional o específica al alcohol<br />15:Impuesto tasa adicional o específica de bebidas analcoholicas (alcohol puro contenido en las bebidas) y de minerales no metalicos<br />24:Impuesto tasa adicional artículo 37 número 4 dl 825<br />25:Impuesto tasa adicional a loteria, polla y carreras, bingo<br />27:Impuesto tasa adicional artículos 42 número 1 y 88 dl 825<br />  
		///           50:Impuesto tasa adicional sobre tabaco manufacturado- cigarillos <br />51:Impuesto tasa adicional sobre tabaco manufacturado- tabaco elaborado distinto de cigarrillos<br />53:Impuesto tasa adicional sobre tabaco manufacturado cigarros y puros de tabaco<br />54:Impuesto tasa adicional de imposiciones varias bebidas alcohólicas licores piscos whisky vodka coñac brandy aguardiente grappa de chile<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object CodigoImpuestoRecargo
		{
			get
			{
				if (_CodigoImpuestoRecargo == null)
					throw new Exception("El código del impuesto o recargo no puede estar vacío.");
				return _CodigoImpuestoRecargo;
			}
			set
			{
				try
				{
					// Accepts either the tax's description text or its number; a failed lookup is
					// ignored.
					value = Tipos.GetValueFromDescription<Tipos.TipoImpuestoRetencionAdicional>(value.ToString());
				}
				catch { }
				if (!Helper.EsValorVacio(value))
				if (Enum.IsDefined(typeof(Tipos.TipoImpuestoRetencionAdicional), value))
					value = ((int)((Tipos.TipoImpuestoRetencionAdicional)value)).ToString();
				else
				{
					try
					{
						// An undefined number stays numeric when cast and converted to a string,
						// so IsDefined fails for codes outside the enum.
						if (!Enum.IsDefined(typeof(Tipos.TipoImpuestoRetencionAdicional), ((Tipos.TipoImpuestoRetencionAdicional)int.Parse(value.ToString())).ToString()))
							throw new Exception("El código de impuesto o recargo proporcionado no corresponde a ninguno de los códigos disponibles");
					}
					catch (Exception e)
					{
						throw new Exception("El código de impuesto o recargo proporcionado no corresponde a ninguno de los códigos disponibles", e);
					}
				}
				int maximo_digitos = 10;
				if (value == null)
					_CodigoImpuestoRecargo = System.DBNull.Value;
				else if (value.ToString().Equals("null") | value == System.DBNull.Value)
					_CodigoImpuestoRecargo = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El código del impuesto o recargo no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > maximo_digitos)
						throw new Exception("El código del impuesto o recargo no puede tener más de " + maximo_digitos.ToString() + " dígitos.");
					try
					{
						int _codigo = int.Parse(value.ToString());
						// Caught below and rewrapped with the generic numeric message.
						if (_codigo < 0) throw new Exception("El código del impuesto o recargo no debe ser menor que cero.");
						_CodigoImpuestoRecargo = _codigo;
					}
					catch (Exception e)
					{
						throw new Exception("El código del impuesto o recargo debe ser numérico, entero y menor a 2147 millones" , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Porcentaje de tasa de impuesto o recargo (*)<br />    
		///  Formato: x (n3V2)<br />    
		///  (*) Opcional sólo cuando se indique el tipo de impuesto o recargo.
		/// </summary>
		public System.Object TasaImpuesto
		{
			get
			{
				if (_TasaImpuesto == null)
					return System.DBNull.Value;
				return _TasaImpuesto;
			}
			set
			{
				int cantidad_enteros = 0;
				int cantidad_decimales = 0;
				int maximo_enteros = 3;
                int cant_digitos_decimales = 2;
                
				string error_vacio = "La tasa del impuesto adicional o recargo no puede estar vacía.";
				string error_mas_largo = "La tasa del impuesto adicional o recargo no puede tener más de " + maximo_enteros.ToString() + " enteros.";
				string error_decimales = "La tasa del impuesto adicional o recargo no puede tener más de " + cant_digitos_decimales.ToString() + " decimales";
				string error_no_numerico = "La tasa del impuesto adicional o recargo debe ser numérica.";
				string error_negativo = "La tasa del impuesto adicional o recargo no puede ser menor que cero.";
                // Dots become the separator so "19.5" and "19,5" split the same way, e.g. "19.5"
                // gives 2 integer digits and 1 decimal.
                if (value != null)
                    value = value.ToString().Replace(".", separador);
				// Splitting on the separator counts digits before and after it; a minus sign
				// counts as an integer digit.
				string[] num = (value ?? "").ToString().Split(separador.ToCharArray());
				if (num.GetLength(0) > 0)
					cantidad_enteros = num[0].Length;
				if (num.GetLength(0) > 1)
					cantidad_decimales = num[1].Length;
				// The digit counts are computed before this null check, which is why value ?? ""
				// is used above.
				if (value == null)
					_TasaImpuesto = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TasaImpuesto = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception(error_vacio);
					//Verificar Largo.-
					if (cantidad_enteros > maximo_enteros)
						throw new Exception(error_mas_largo);
					// n3V2 means at most 3 integer and 2 decimal digits, e.g. 100.25 passes and
					// 19.125 fails.
					if (cantidad_decimales > cant_digitos_decimales)
						throw new Exception(error_decimales);
					try
					{
						// decimal.Parse uses the current culture, so the replaced separator has to
						// match that culture to parse.
						decimal _tasa = decimal.Parse(value.ToString());
						// Only FormatException is caught below, so this message reaches the caller
						// unwrapped, unlike the other setters.
						if (_tasa < 0) throw new Exception(error_negativo);
						_TasaImpuesto = _tasa.ToString().Replace(separador, ".");
					}
					catch (FormatException )
					{
						throw new Exception(error_no_numerico);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Monto total del impuesto o recargo<br />    
		///  Formato: x (n18)<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object TotalMontoImpuestoRecargo
		{
			get
			{
				if (_TotalMontoImpuestoRecargo == null)
					throw new Exception("El monto total del impuesto o recargo no puede estar vacío.");
				return _TotalMontoImpuestoRecargo;
			}
			set
			{
				int monto_maximo_digitos = 18;
				if (value == null)
					_TotalMontoImpuestoRecargo = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalMontoImpuestoRecargo = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El monto total del impuesto o recargo no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El monto total del impuesto o recargo no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						// Unlike the other totals, this one has no sign check, so a negative
						// amount is stored.
						_TotalMontoImpuestoRecargo = long.Parse(value.ToString());
					}
					catch (Exception e)
					{
						throw new Exception("El monto total del impuesto o recargo debe ser numérico y entero." , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Factor de impuesto adicional<br />    
		///  Formato: x (n2V3)<br />    
		///  (*) Opcional sólo cuando se indique el tipo de impuesto.
		/// </summary>
		public System.Object FactorImpuestoAdicional
		{
			// The getter stores DBNull into the field when it is unset, so later reads return that
			// same value.
			get
			{
				if (_FactorImpuestoAdicional == null)
					return (_FactorImpuestoAdicional = System.DBNull.Value);
				return _FactorImpuestoAdicional;
			}
			set
			{
				int cantidad_enteros = 0;
				int cantidad_decimales = 0;
				int maximo_enteros = 2;
                // n2V3 format: at most 2 integer and 3 decimal digits, e.g. 12.345.
                int cant_digitos_decimales = 3;
                
				string error_mas_largo = "El factor de impuesto adicional no puede tener más de " + maximo_enteros.ToString() + " enteros.";
				string error_decimales = "El factor de impuesto adicional no puede tener más de " + cant_digitos_decimales.ToString() + " decimales";
				string error_no_numerico = "El factor de impuesto adicional debe ser numérico.";
				string error_negativo = "El factor de impuesto adicional no puede ser menor que cero.";
                if (value != null)
                    value = value.ToString().Replace(".", separador);
                string[] num = (value ?? "").ToString().Split(separador.ToCharArray());
				if (num.GetLength(0) > 0)
					cantidad_enteros = num[0].Length;
				if (num.GetLength(0) > 1)
					cantidad_decimales = num[1].Length;
				if (value == null)
					_FactorImpuestoAdicional = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_FactorImpuestoAdicional = System.DBNull.Value;
				else if (value.ToString().Equals(""))
					_FactorImpuestoAdicional = System.DBNull.Value;
				else
				{
					//Verificar Largo.-
					if (cantidad_enteros > maximo_enteros)
						throw new Exception(error_mas_largo);
					if (cantidad_decimales > cant_digitos_decimales)
						throw new Exception(error_decimales);
					try
					{
						decimal _factor = decimal.Parse(value.ToString());
						if (_factor < 0) throw new Exception(error_negativo);
						// Stored as a string with the separator turned back into a dot, e.g. 1,5
						// becomes "1.5", as the rate is.
						_FactorImpuestoAdicional = _factor.ToString().Replace(separador, ".");
					}
					catch (FormatException )
					{
						throw new Exception(error_no_numerico);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Total del crédito del imputo<br />    
		///  Formato: x (n18)<br />    
		///  (*) Opcional sólo cuando se indique el tipo de impuesto.
		/// </summary>
		public System.Object TotalCreditoImpuesto
		{
			get
			{
				if (_TotalCreditoImpuesto == null)
					return System.DBNull.Value;
				return _TotalCreditoImpuesto;
			}
			set
			{
				int monto_maximo_digitos = 18;
				// Null, "null" and empty are all treated as an absent credit.
				if (value == null)
					_TotalCreditoImpuesto = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalCreditoImpuesto = System.DBNull.Value;
				else if (value.ToString().Equals(""))
					_TotalCreditoImpuesto = System.DBNull.Value;
				else
				{
					//Verificar largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El total del credito del impuesto no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						long _monto = long.Parse(value.ToString());
						if (_monto < 0) throw new Exception("El total del credito del impuesto no debe ser menor que cero.");
						_TotalCreditoImpuesto = _monto;
					}
					catch (Exception e)
					{
						throw new Exception("El total del credito del impuesto debe ser numérico y entero." , e);
					}
				}
			}
		}

	}

}
