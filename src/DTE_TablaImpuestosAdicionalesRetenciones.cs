using System;

namespace dte
{
	/// <summary>
	/// Clase que representa la tabla de retenciones o impuestos adicionales. Si una línea no posee impuestos o retenciones adicionales, deberán enviarse vacíos todos los campos de la tabla o bien la mayoría de ellos
	/// </summary>
	public class DTE_TablaImpuestosAdicionalesRetenciones
	{




		#region Miembros
		/// <summary>
		/// The getter of each field returns an empty string while the field is unset. A row with no
		/// tax or withholding therefore yields blank fields, not null.
		/// </summary>
		private object _TasaImpuestoRetencionAdicional;
		/// <summary>
		/// The amount is stored as a long with at most 18 digits. Decimals or text are rejected
		/// with the "numeric and whole" message.
		/// </summary>
		private object _ValorImpuestoRetencionAdicional;
		/// <summary>
		/// The type can be given as an enum description, an enum name or a numeric code. A defined
		/// value becomes its numeric code, which is stored as an int of at most 3 digits.
		/// </summary>
		private object _TipoImpuestoRetencionAdicional;
		/// <summary>
		/// Before parsing, "." in the rate is swapped for this separator. The parsed value is
		/// turned back to "." when stored.
		/// </summary>
		private string separador = Helper.Separador;
		#endregion

		/// <summary>
		/// All fields start unset. A row the caller never fills therefore reads as empty.
		/// </summary>
		public DTE_TablaImpuestosAdicionalesRetenciones()
		{

		}

		/// <summary>
		/// Obtiene o Establece el tipo de impuesto o retención adicional deseado
		/// </summary>
		public object TipoImpuestoRetencionAdicional { get { if (_TipoImpuestoRetencionAdicional == null) _TipoImpuestoRetencionAdicional = string.Empty; return _TipoImpuestoRetencionAdicional; } set { try { value = Tipos.GetValueFromDescription<Tipos.TipoImpuestoRetencionAdicional>(value.ToString()); } catch { }; if (!Helper.EsValorVacio(value)) if (Enum.IsDefined(typeof(Tipos.TipoImpuestoRetencionAdicional), value)) { if (value is String) value = Enum.Parse(typeof(Tipos.TipoImpuestoRetencionAdicional), value.ToString()); value = ((int)(Tipos.TipoImpuestoRetencionAdicional)value).ToString(); } else { int i = 0; if (int.TryParse(value.ToString(), out i)) { if (!Enum.IsDefined(typeof(Tipos.TipoImpuestoRetencionAdicional), ((Tipos.TipoImpuestoRetencionAdicional)i).ToString())) throw new Exception("El tipo de impuesto o retención adicional no corresponde a ninguno de los códigos disponibles"); } else throw new Exception("El valor de El tipo de impuesto o retención adicional proporcionado no es numérico"); }; int maxLength = 3; if (value == null) _TipoImpuestoRetencionAdicional = string.Empty; else if (value.Equals("null")) _TipoImpuestoRetencionAdicional = string.Empty; else if (value.Equals("")) _TipoImpuestoRetencionAdicional = string.Empty; else { try { int val = int.Parse(value.ToString()); if (val.ToString().Length > maxLength) throw new Exception("El tipo de impuesto o retención adicional no puede tener más de " + maxLength + " carácteres"); _TipoImpuestoRetencionAdicional = val; } catch { throw new Exception("El tipo de impuesto o retencion adicinoal debe ser numérico."); } } } }

		/// <summary>
		/// Obtiene o Establece la tasa del impuesto o retención adicional . Este campo se acepta con punto decimal “.” y con hasta un máximo de 2 decimales.
		/// </summary>
		public object TasaImpuestoRetencionAdicional { get { if (_TasaImpuestoRetencionAdicional == null) _TasaImpuestoRetencionAdicional = string.Empty; return _TasaImpuestoRetencionAdicional; } set { int enteros = 0; int decimales = 0; int maxInt = 3; int maxFloat = 2; string maxIntException = "La tasa del impuesto o retencion adicional no puede tener más de " + maxInt + " enteros."; string maxFloatException = "La tasa del impuesto o retencion adicional no puede tener más de " + maxFloat + " decimales"; string numericException = "La tasa del impuesto o retencion adicional debe ser numérica."; value = value == null ? string.Empty : value.ToString().Replace(".", separador); string[] parts = value.ToString().Split(separador.ToCharArray()); if (parts.GetLength(0) > 0) enteros = parts[0].Length; if (parts.GetLength(0) > 1) decimales = parts[1].Length; if (value == null) _TasaImpuestoRetencionAdicional = string.Empty; else if (value.ToString().Equals("null")) _TasaImpuestoRetencionAdicional = string.Empty; else if (value.ToString().Equals("")) _TasaImpuestoRetencionAdicional = string.Empty; else { if (enteros > maxInt) throw new Exception(maxIntException); if (decimales > maxFloat) throw new Exception(maxFloatException); try { decimal val = decimal.Parse(value.ToString()); _TasaImpuestoRetencionAdicional = val.ToString().Replace(separador, "."); } catch (FormatException) { throw new Exception(numericException); } } } }

		/// <summary>
		/// Obtiene o Establece el valor del impuesto o retención adicional sobre el neto de la línea. Este campo es numérico entero con hasta 18 dígitos.
		/// </summary>
		public object ValorImpuestoRetencionAdicional { get { if (_ValorImpuestoRetencionAdicional == null) _ValorImpuestoRetencionAdicional = string.Empty; return _ValorImpuestoRetencionAdicional; } set { int maxLength = 18; if (value == null) _ValorImpuestoRetencionAdicional = string.Empty; else if (value.ToString().Equals("null")) _ValorImpuestoRetencionAdicional = string.Empty; else if (value.ToString().Equals("")) _ValorImpuestoRetencionAdicional = string.Empty; else { try { long val = long.Parse(value.ToString()); if (val.ToString().Length > maxLength) throw new Exception("El valor del impuesto o retencion adicional no puede tener más de " + maxLength + " dígitos."); _ValorImpuestoRetencionAdicional = val; } catch (Exception ex) when (ex is FormatException || ex is OverflowException) { throw new Exception("El valor del impuesto o retencion adicional debe ser numérico y entero."); } } } }
	}
}
