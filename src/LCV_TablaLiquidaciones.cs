/*
 * Holds an issuer identifier and three commission totals (net, exempt and VAT) as untyped fields
 * that are validated in their setters. The totals parse to long and the identifier is stored
 * trimmed. Null or the text "null" become DBNull. All four getters return DBNull for a field never
 * assigned instead of throwing, so reading never fails, even where the doc comments say a total
 * cannot be empty. The setters are independent, and nothing here checks the totals against each
 * other.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using System.Web.Services.Protocols;
using dte;

namespace dte
{
	public class LCV_TablaLiquidaciones
	{

		/// <summary>
		/// DBNull or a long once assigned; unlike the other two totals, it may be negative.
		/// </summary>
		private System.Object _TotalValorNetoComisiones;
		private System.Object _TotalValorExentoComisiones;
		private System.Object _TotalValorIVAComisiones;
		/// <summary>
		/// DBNull or a trimmed string of at most ten characters.
		/// </summary>
		private System.Object _RutEmisor;


		/// <summary>
		///  Descripción: Rut del emisor de las liquidaciones de comisiones o otros cargos
		/// </summary>
		public System.Object RutEmisor
		{
			get
			{
				// An unset identifier reads as DBNull rather than failing.
				if (_RutEmisor == null)
                    return System.DBNull.Value;
    			return _RutEmisor;
			}
			set
			{
				// The checks below use object.Equals, so only an actual string "null" or ""
				// matches. Other types, whose ToString might print "null" or nothing, reach the
				// length check instead.
				int maximo_caracteres = 10;
				if (value == null)
					_RutEmisor = System.DBNull.Value;
				else if (value.Equals("null") | value == System.DBNull.Value)
					_RutEmisor = System.DBNull.Value;
				else if (value.Equals(""))
					_RutEmisor = System.DBNull.Value;
				else
				{
					//Verificar Largo.-
					if (value.ToString().Length > maximo_caracteres)
						throw new Exception("El rut del emisor de las liquidaciones no puede tener más de " + maximo_caracteres.ToString() + " carácteres");
					// Stored trimmed, but the length limit above counts the untrimmed text, so "
					// 12345678-9 " (12 characters) is rejected even though trimmed it would fit.
					_RutEmisor = value.ToString().Trim();
				}
			}
		}


		/// <summary>
		///  Descripción: Monto total neto de las comisiones y otros cargos<br />    
		///  Formato: x (n18)<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object TotalValorNetoComisiones
		{
			get
			{
				// An unset total reads as DBNull despite the "No puede estar vacío" note; only the
				// setter enforces non-empty input.
				if (_TotalValorNetoComisiones == null)
					return System.DBNull.Value;
				return _TotalValorNetoComisiones;
			}
			set
			{
				int monto_maximo_digitos = 18;
				// Null stores DBNull. Assigning DBNull instead throws the empty message below,
				// because its ToString is empty.
				if (value == null)
					_TotalValorNetoComisiones = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalValorNetoComisiones = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El monto total neto de las comisiones y otros cargos no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El monto total neto de las comisiones y otros cargos no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						// There is no sign check here: "-5" is stored as -5, while the exempt and
						// VAT totals reject it.
						_TotalValorNetoComisiones = long.Parse(value.ToString());
					}
					catch (Exception e)
					{
						throw new Exception("El monto total neto de las comisiones y otros cargos debe ser numérico y entero." , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Monto total exento de las comisiones y otros cargos<br />    
		///  Formato: x (n18)<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object TotalValorExentoComisiones
		{
			get
			{
				if (_TotalValorExentoComisiones == null)
					return System.DBNull.Value;
				return _TotalValorExentoComisiones;
			}
			set
			{
				// Eighteen characters, including any sign, always fit in a long, so parse failures
				// here come from non-digit text rather than from overflow.
				int monto_maximo_digitos = 18;
				if (value == null)
					_TotalValorExentoComisiones = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalValorExentoComisiones = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El monto total exento de las comisiones y otros cargos no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El monto total exento de las comisiones y otros cargos no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						long _monto = long.Parse(value.ToString());
						// A negative value thrown here is caught below and rethrown with the
						// numeric message, with the negative message kept as the inner exception.
						if (_monto < 0) throw new Exception("El monto total exento de las comisiones y otros cargos no debe ser menor que cero.");
						_TotalValorExentoComisiones = _monto;
					}
					catch (Exception e)
					{
						throw new Exception("El monto total exento de las comisiones y otros cargos debe ser numérico y entero." , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Monto total del IVA de las comisiones y otros cargos<br />    
		///  Formato: x (n18)<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object TotalValorIVAComisiones
		{
			get
			{
				// Like the other totals, an unset value returns DBNull instead of throwing.
				if (_TotalValorIVAComisiones == null)
					return System.DBNull.Value;
				return _TotalValorIVAComisiones;
			}
			set
			{
				int monto_maximo_digitos = 18;
				if (value == null)
					_TotalValorIVAComisiones = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalValorIVAComisiones = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El monto total del IVA de las comisiones y otros cargos no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El monto total del IVA de las comisiones y otros cargos no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						long _monto = long.Parse(value.ToString());
						// As with the exempt total, a negative amount such as "-1" surfaces as the
						// numeric error wrapping this one.
						if (_monto < 0) throw new Exception("El monto total del IVA de las comisiones y otros cargos no debe ser menor que cero.");
						_TotalValorIVAComisiones = _monto;
					}
					catch (Exception e)
					{
						throw new Exception("El monto total del IVA de las comisiones y otros cargos debe ser numérico y entero." , e);
					}
				}
			}
		}

	}

}
