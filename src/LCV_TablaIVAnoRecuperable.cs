/*
 * Holds one row of a non-recoverable VAT table as three untyped fields, and each setter validates
 * and normalises its input before storing it. The code goes through an enum lookup and is stored
 * as an int, the document count is stored as an int, and the total amount as a long. Null and the
 * text "null" are stored as DBNull, which the getters return as is. Only a field never assigned,
 * still a C# null, makes the code and amount getters throw, while the count getter turns it into
 * DBNull.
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
using System.Reflection;

namespace dte
{
	public class LCV_TablaIVAnoRecuperable
	{

		/// <summary>
		/// Null only until the first assignment; afterwards DBNull or a parsed int.
		/// </summary>
		private System.Object _CodigoIVANoRecuperable;
		/// <summary>
		/// DBNull or a non-negative int once assigned.
		/// </summary>
		private System.Object _CantidadDocumentosIVANoRecuperable;
		/// <summary>
		/// DBNull or a non-negative long once assigned.
		/// </summary>
		private System.Object _TotalMontoIVANoRecuperable;


		/// <summary>
		///  Descripción: Código del IVA no recuperable<br />    
		///  Valores permitidos: <br />2:No forma parte del columnal<br />3:Por faenamiento de ganado<br />4:Por crédito parcial del IVA<br />9:Por no corresponder<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object CodigoIVANoRecuperable
		{
			get
			{
				if (_CodigoIVANoRecuperable == null)
					throw new Exception("El código del IVA no recuperable no puede estar vacío.");
				return _CodigoIVANoRecuperable;
			}
			set
			{
				// Lets a caller pass a description text of the enum. Any failure of the lookup is
				// swallowed, including the one from calling ToString on a null value, so the raw
				// value goes on to the checks below.
				try
				{
					value = Tipos.GetValueFromDescription<Tipos.CodigoIVANoRecuperable>(value.ToString()); 
				}
				catch { }
				// The else belongs to the inner if. A non-empty value that is a defined enum
				// member becomes its integer as a string. Any other non-empty value must parse as
				// an int whose cast to the enum names a member; a number with no member casts to a
				// value whose ToString is just the digits, which is not a member name, so it
				// throws.
				if (!Helper.EsValorVacio(value))
				if (Enum.IsDefined(typeof(Tipos.CodigoIVANoRecuperable), value))
					value = ((int)((Tipos.CodigoIVANoRecuperable)value)).ToString();
				else
				{
					try
					{
						if (!Enum.IsDefined(typeof(Tipos.CodigoIVANoRecuperable), ((Tipos.CodigoIVANoRecuperable)int.Parse(value.ToString())).ToString()))
							throw new Exception("El código de IVA no recuperable proporcionado no corresponde a ninguno de los códigos disponibles");
					}
					catch (Exception e)
					{
						throw new Exception("El código de IVA no recuperable proporcionado no corresponde a ninguno de los códigos disponibles", e);
					}
				}
				// One character at most, so a code like "10" fails here even though it would
				// parse.
				int maximo_digitos = 1;
				// Null, DBNull or the text "null" stores DBNull, but the getter only throws on a C# null,
				// so such a row reads back DBNull instead of failing.
				if (value == null)
					_CodigoIVANoRecuperable = System.DBNull.Value;
				else if (value.ToString().Equals("null") | value == System.DBNull.Value)
					_CodigoIVANoRecuperable = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El código del IVA no recuperable no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > maximo_digitos)
						throw new Exception("El código del IVA no recuperable no puede tener más de " + maximo_digitos.ToString() + " dígitos.");
					try
					{
						_CodigoIVANoRecuperable = int.Parse(value.ToString());
					}
					catch (Exception e)
					{
						throw new Exception("El código del IVA no recuperable debe ser numérico, entero y menor a 2147 millones" , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Cantidad de documentos con IVA no recuperable<br />    
		///  Formato: x (n10)<br />     
		/// </summary>
		public System.Object CantidadDocumentosIVANoRecuperable
		{
			get
			{
				// Unlike the code and the amount, an unset count is optional: the field becomes
				// DBNull and is returned.
				if (_CantidadDocumentosIVANoRecuperable == null)
					_CantidadDocumentosIVANoRecuperable = System.DBNull.Value;
				return _CantidadDocumentosIVANoRecuperable;
			}
			set
			{
				int maximo_digitos = 10;
				// Null, "null" and empty text all store DBNull; DBNull itself lands in the empty
				// case because its ToString is empty.
				if (value == null)
					_CantidadDocumentosIVANoRecuperable = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_CantidadDocumentosIVANoRecuperable = System.DBNull.Value;
				else if (value.ToString().Equals(""))
					_CantidadDocumentosIVANoRecuperable = System.DBNull.Value;
				else
				{
					//Verificar Largo.-
					if (value.ToString().Length > maximo_digitos)
						throw new Exception("La cantidad de documentos con IVA no recuperable no puede tener más de " + maximo_digitos.ToString() + " dígitos.");
					// A negative value throws inside the try, so the catch rewraps it: "-5"
					// surfaces with the numeric message, and the negative message becomes the
					// inner exception. Ten characters can still overflow int; "9999999999" fails
					// int.Parse and gets the same message.
					try
					{
						int _cantidad = int.Parse(value.ToString());
						if (_cantidad < 0) throw new Exception("La cantidad de documentos con IVA no recuperable no debe ser menor que cero.");
						_CantidadDocumentosIVANoRecuperable = _cantidad;
					}
					catch (Exception e)
					{
						throw new Exception("La cantidad de documentos con IVA no recuperable debe ser numérica, entera y menor a 2147 millones" , e);
					}
				}
			}
		}

		/// <summary>
		///  Descripción: Monto total del IVA no recuperable<br />    
		///  Formato: x (n18)<br />     
		///  No puede estar vacío    
		/// </summary>
		public System.Object TotalMontoIVANoRecuperable
		{
			get
			{
				// Throws only before any assignment; after null or "null" is assigned, the field
				// holds DBNull and returns without error.
				if (_TotalMontoIVANoRecuperable == null)
					throw new Exception("El monto total del IVA no recuperable no puede estar vacío.");
				return _TotalMontoIVANoRecuperable;
			}
			set
			{
				// Eighteen characters keep any accepted digits inside long's range of 19 digits; a
				// minus sign counts toward the limit.
				int monto_maximo_digitos = 18;
				if (value == null)
					_TotalMontoIVANoRecuperable = System.DBNull.Value;
				else if (value.ToString().Equals("null"))
					_TotalMontoIVANoRecuperable = System.DBNull.Value;
				else
				{
					//Verificar si está vacío.-
					if (value.ToString().Equals(""))
						throw new Exception("El monto total del IVA no recuperable no puede estar vacío.");
					//Verificar Largo.-
					if (value.ToString().Length > monto_maximo_digitos)
						throw new Exception("El monto total del IVA no recuperable no puede tener más de " + monto_maximo_digitos.ToString() + " dígitos.");
					try
					{
						// As with the count, a negative amount is caught and rethrown with the
						// numeric message, wrapping the negative one.
						long _monto = long.Parse(value.ToString());
						if (_monto < 0) throw new Exception("El monto total del IVA no recuperable no debe ser menor que cero.");
						_TotalMontoIVANoRecuperable = _monto;
					}
					catch (Exception e)
					{
						throw new Exception("El monto total del IVA no recuperable debe ser numérico y entero.", e);
					}
				}
			}
		}

	}

}
