/*
 * Holds the cover of an EnvioRecibos: the responding and receiving RUTs, an optional contact name,
 * phone and email, and the signature time. Each text setter checks the length first and then trims
 * the value. null, DBNull.Value and the string "null" are stored as DBNull.Value. Except for
 * FechaFirma, getters return DBNull.Value while unset, and crearEnvioRecibo relies on the empty
 * text of DBNull to leave contact elements out. The RUTs and the signature time refuse an empty
 * string, while the contact fields treat it as unset.
 */
using System;

namespace dte
{
	/// <summary>
	/// Contiene las propiedades de la caratula del Envio el recibos
	/// </summary>
	public class EnvioRecibos_Caratula
	{
		#region "RUT del Receptor del DTE"
		/// <summary>
		/// RUT del RECEPTOR DTE (quien envía el recibo).
		/// </summary>
		object _RutResponde;
		public object RutResponde
		{
			get
			{
				if (_RutResponde == null) { return DBNull.Value; }
				else { return this._RutResponde; }
			}
			set
			{
				// Length is counted before trimming, so a 10-character RUT with a leading and a
				// trailing space counts as 12 and is rejected.
				int maximoCaracteres = 10;

				// null, DBNull.Value and "null" leave the RUT unset, but the empty string is
				// refused.
				if (value == null) { _RutResponde = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._RutResponde = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("El rut responde (receptor DTE) no puede estar vacío."); }
					else if (value.ToString().Length > maximoCaracteres) { throw new Exception("El rut responde (receptor DTE) no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._RutResponde = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "RUT del Emisor del DTE"
		/// <summary>
		/// RUT del EMISOR DTE (a quien se le envía el recibo).
		/// </summary>
		object _RutRecibe;
		public object RutRecibe
		{
			get
			{
				if (_RutRecibe == null) { return DBNull.Value; }
				else { return this._RutRecibe; }
			}
			set
			{
				// Same rules as RutResponde: at most 10 characters, counted before trimming, and
				// an empty string is refused.
				int maximoCaracteres = 10;

				if (value == null) { _RutRecibe = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._RutRecibe = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("El rut recibe (emisor DTE) no puede estar vacío."); }
					else if (value.ToString().Length > maximoCaracteres) { throw new Exception("El rut recibe (emisor DTE) no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._RutRecibe = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Nombre del contacto"
		/// <summary>
		///  Nombre del contacto del que envía los recibos
		/// </summary>
		object _NombreContacto;
		public object NombreContacto
		{
			get
			{
				if (_NombreContacto == null) { return DBNull.Value; }
				else { return this._NombreContacto; }
			}
			set
			{
				int maximoCaracteres = 40;

				// Unlike the RUTs, an empty name also clears the field, so the NmbContacto element
				// is left out when building.
				if (value == null) { _NombreContacto = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._NombreContacto = DBNull.Value; }
				else if (value.Equals("")) { this._NombreContacto = DBNull.Value; }
				else
				{
					if (value.ToString().Length > maximoCaracteres) { throw new Exception("El nombre del contacto no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._NombreContacto = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Fono de contacto"
		/// <summary>
		///  Fono del contacto del que envía los recibos
		/// </summary>
		object _FonoContacto;
		public object FonoContacto
		{
			get
			{
				if (_FonoContacto == null) { return DBNull.Value; }
				else { return this._FonoContacto; }
			}
			set
			{
				// Allows up to 40 characters, counted before trimming; an empty string clears the
				// field.
				int maximoCaracteres = 40;

				if (value == null) { _FonoContacto = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._FonoContacto = DBNull.Value; }
				else if (value.Equals("")) { this._FonoContacto = DBNull.Value; }
				else
				{
					if (value.ToString().Length > maximoCaracteres) { throw new Exception("El fono de contacto no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._FonoContacto = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Email de contacto"
		/// <summary>
		///  Email del contacto del que envía los recibos
		/// </summary>
		object _MailContacto;
		public object MailContacto
		{
			get
			{
				if (_MailContacto == null) { return DBNull.Value; }
				else { return this._MailContacto; }
			}
			set
			{
				// The email allows up to 80 characters, counted before trimming; an empty string
				// clears the field.
				int maximoCaracteres = 80;

				if (value == null) { _MailContacto = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { this._MailContacto = DBNull.Value; }
				else if (value.Equals("")) { this._MailContacto = DBNull.Value; }
				else
				{
					if (value.ToString().Length > maximoCaracteres) { throw new Exception("El email de contacto no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._MailContacto = value.ToString().Trim(); }
				}
			}
		}
		#endregion

		#region "Fecha de Firma"
		/// <summary>
		/// Fecha de firma dle EnvioRecibos
		/// </summary>
		object _FechaFirma;
		public object FechaFirma
		{
			get
			{
				// On the first read of an unset value, the current local time is stored, so later
				// reads return that same stamp instead of a new time.
				if (_FechaFirma == null) { _FechaFirma = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); }
				return this._FechaFirma;
			}
			set
			{
				// Setting null stores DBNull.Value, which the getter returns as it is; the
				// current-time default only applies while the field has never been set.
				if (value == null) { this._FechaFirma = DBNull.Value; }
				else
				{
					// The empty string is tested first; DBNull.Value does not equal "", so it goes
					// on to the DBNull branch below.
					if (value.Equals("")) { throw new Exception("La fecha de la firma no puede estar vacía."); }
					else
					{
						if (value == DBNull.Value | value.Equals("null")) { this._FechaFirma = DBNull.Value; }
						else
						{
							// Read day first whatever the culture and written as yyyy-MM-ddTHH:mm:ss.
							try { this._FechaFirma = Helper.LeerFecha(value).ToString("yyyy-MM-ddTHH:mm:ss"); }
							catch { throw new Exception("La fecha de la firma debe estar en formato dd-mm-aaaa"); }
						}
					}
				}
			}
		}
		#endregion
	}
}
