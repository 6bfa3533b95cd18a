using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace dte
{
	/// <summary>
	/// Un recibo (acuse de recibo de mercaderías o servicios) del EnvioRecibos
	/// </summary>
	public class DetalleRecibo
	{
		/// <summary>
		/// Elemento de DocumentoRecibo y propiedad que guarda su valor, en el orden del formato del SII
		/// </summary>
		static readonly string[,] campos = {
			{ "TipoDoc", "TipoDocumento" }, { "Folio", "Folio" }, { "FchEmis", "FechaEmision" },
			{ "RUTEmisor", "RutEmisor" }, { "RUTRecep", "RutReceptor" }, { "MntTotal", "MontoTotal" },
			{ "Recinto", "Recinto" }, { "RutFirma", "RutFirma" }, { "Declaracion", "Declaracion" },
			{ "TmstFirmaRecibo", "TimeStamp" } };

		public X509Certificate2 Certificado { get; set; }

		/// <summary>
		/// Texto del Recibo firmado, sin declaración XML
		/// </summary>
		public string ReciboXML { get; set; }

		/// <summary>
		/// ID de DocumentoRecibo, al que apunta la firma del recibo
		/// </summary>
		public string IDRecibo { get; set; }

		public string TipoDocumento { get; set; }
		public string Folio { get; set; }
		public string RutEmisor { get; set; }
		public string RutReceptor { get; set; }
		public string MontoTotal { get; set; }

		/// <summary>
		/// Lugar donde se materializa la recepción
		/// </summary>
		public string Recinto { get; set; }

		/// <summary>
		/// RUT de quien firma el recibo
		/// </summary>
		public string RutFirma { get; set; }

		/// <summary>
		/// Texto de la declaración de recepción de la Ley 19.983
		/// </summary>
		public string Declaracion { get; set; }

		#region "Fecha de emisión"
		/// <summary>
		/// Fecha de emisión del documento recibido
		/// </summary>
		object _FechaEmision;
		public object FechaEmision
		{
			get
			{
				if (_FechaEmision == null) { return DBNull.Value; }
				else { return this._FechaEmision; }
			}
			set
			{
				if (value == null) { _FechaEmision = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("La fecha de emisión del documento recibido no puede estar vacía."); }
					else if (value == DBNull.Value | value.Equals("null")) { this._FechaEmision = DBNull.Value; }
					else
					{
						try { this._FechaEmision = Helper.LeerFecha(value).ToString("yyyy-MM-dd"); }
						catch { throw new Exception("La fecha de emisión del documento recibido debe estar en formato dd-mm-aaaa"); }
					}
				}
			}
		}
		#endregion

		#region "Fecha y hora de firma"
		/// <summary>
		/// Fecha y hora de la firma del recibo; la primera lectura sin valor fija la hora actual
		/// </summary>
		object _TimeStamp;
		public object TimeStamp
		{
			get
			{
				if (_TimeStamp == null) { _TimeStamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); }
				return this._TimeStamp;
			}
			set
			{
				if (value == null) { _TimeStamp = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("La marca de tiempo del recibo no puede estar vacía."); }
					else if (value == DBNull.Value | value.Equals("null")) { this._TimeStamp = DBNull.Value; }
					else
					{
						try { this._TimeStamp = Helper.LeerFecha(value).ToString("yyyy-MM-ddTHH:mm:ss"); }
						catch { throw new Exception("La marca de tiempo del recibo debe estar en formato dd-mm-aaaa"); }
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Construye el Recibo, firma su DocumentoRecibo con el certificado del recibo y guarda el
		/// texto en ReciboXML.
		/// </summary>
		public XmlDocument crearReciboXML(DetalleRecibo recibo)
		{
			StringBuilder xmlSB = new StringBuilder();

			// El recibo declara los mismos espacios de nombres que el EnvioRecibos, para que su firma
			// siga valiendo dentro del envío.
			xmlSB.Append("<Recibo version=\"1.0\" xmlns=\"http://www.sii.cl/SiiDte\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
			xmlSB.Append("<DocumentoRecibo ID=\"" + SecurityElement.Escape(recibo.IDRecibo) + "\">");
			for (int i = 0; i < campos.GetLength(0); i++)
			{
				object valor = typeof(DetalleRecibo).GetProperty(campos[i, 1]).GetValue(recibo);
				xmlSB.Append("<" + campos[i, 0] + ">" + SecurityElement.Escape(Convert.ToString(valor)) + "</" + campos[i, 0] + ">");
			}
			xmlSB.Append("</DocumentoRecibo>");
			xmlSB.Append("</Recibo>");

			XmlDocument xd = new XmlDocument();
			xd.PreserveWhitespace = true;
			xd.LoadXml(xmlSB.ToString());

			Helper.FirmarDocumentoXml(ref xd, recibo.Certificado, recibo.IDRecibo);

			this.ReciboXML = xd.DocumentElement.OuterXml;
			return xd;
		}

		/// <summary>
		/// Devuelve un DetalleRecibo nuevo con el texto del Recibo y, si soloXML es falso, sus valores.
		/// </summary>
		public DetalleRecibo leerReciboXML(string xml, bool soloXML)
		{
			DetalleRecibo recibo = new DetalleRecibo();
			recibo.ReciboXML = xml;

			if (!soloXML)
			{
				XmlDocument xd = new XmlDocument();
				xd.PreserveWhitespace = true;
				xd.LoadXml(xml);

				XmlNamespaceManager xmlns = new XmlNamespaceManager(xd.NameTable);
				xmlns.AddNamespace("sii", xd.DocumentElement.NamespaceURI);
				XmlElement documento = xd.DocumentElement["DocumentoRecibo"];
				recibo.IDRecibo = documento.GetAttribute("ID");
				DTE.Asignar(recibo, documento, xmlns, campos);
			}
			return recibo;
		}
	}
}
