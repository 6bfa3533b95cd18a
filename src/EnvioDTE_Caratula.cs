using System;
using System.Collections.Generic;

namespace dte
{
	/// <summary>
	/// Contiene la lógica de la carátula del Envió del DTE
	/// </summary>
	public class EnvioDTE_Caratula
    {
		/// <summary>
		/// RUT del emisor del DTE
		/// </summary>
		public string RutEmisor { get; set; }

		/// <summary>
		/// RUT de la empresa que envía el DTE
		/// </summary>
		public string RutEnvia { get; set; }

		/// <summary>
		/// RUT del receptor del DTE
		/// </summary>
		public string RutReceptor { get; set; }

		#region "Fecha y hora de firma"

		/// <summary>
		/// Fecha y hora que deja impresa la firma sobre el Envio_DTE
		/// </summary>
		object _TimeStamp;
		public object TimeStamp
		{
			get
			{
				// The first read fixes the current local time and stores it, so later reads and
				// the signed XML use the same stamp.
				if (_TimeStamp == null) { _TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); }
				return this._TimeStamp;
			}
			set
			{
				if (value == null) { _TimeStamp = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("La marca de tiempo del Envio DTE no puede estar vacía."); }
					else if (value == DBNull.Value | value.Equals("null")) { this._TimeStamp = DBNull.Value; }
					else
					{
						try
						{
							// Read day first whatever the culture and written in the xs:dateTime
							// layout, e.g. 2016-01-10T14:05:00.
							this._TimeStamp = Helper.LeerFecha(value).ToString("yyyy-MM-ddTHH:mm:ss");
						}
						catch { throw new Exception("La marca de tiempo del Envio DTE debe estar en formato dd-mm-aaaa"); }
					}
				}
			}
		}
		#endregion

		#region "Fecha de resolución del SII"
		/// <summary>
		/// Número de resolución de autorización del SII para emitir DTE 
		/// </summary>
		public string NumeroResolucion { get; set; }

		/// <summary>
		/// Fecha de la autorización de resolución autorizada por el SII para emitir DTE (timbraje), en formato día-mes-año (Ej: 10-01-2016)
		/// </summary>
		object _FechaResolucion;
		public object FechaResolucion
		{
			get
			{
				// An unset value reads as DBNull, which ToString renders as an empty string.
				if (_FechaResolucion == null) { return DBNull.Value; }
				else { return this._FechaResolucion; }
			}
			set
			{
				if (value == null) { _FechaResolucion = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("La fecha de resolución del SII no puede estar vacía."); }
					else if (value == DBNull.Value | value.Equals("null")) { this._FechaResolucion = DBNull.Value; }
					else
					{
						try
						{
							// Only the date part is kept, formatted as yyyy-MM-dd.
							this._FechaResolucion = Helper.LeerFecha(value).ToString("yyyy-MM-dd");
						}
						catch { throw new Exception("La fecha de resolución del SII debe estar en formato dd-mm-aaaa"); }
					}
				}
			}
		}
		#endregion
		public List<EnvioDTE_CaratulaSubTotales> Subtotales { get; set; }
	}

	
}
