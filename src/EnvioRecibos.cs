/*
 * Builds and reads EnvioRecibos XML. crearEnvioRecibo writes the envelope, cover and each receipt
 * as text, parses the result and signs it with the certificate. leerEnvioReciboXML parses such XML
 * back into a new instance with its cover and receipts. Receipts that have no XML yet are
 * generated on the way with the envelope's certificate. Caratula and DetalleRecibos are read
 * without null checks, so they must be set before building.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace dte
{
	public class EnvioRecibos
	{
		public string EnvioReciboXML { get; set; }
		public XmlDocument EnvioReciboXMLDoc { get; set; }
		public X509Certificate2 Certificado { get; set; }
		public EnvioRecibos_Caratula Caratula { get; set; }
		public List<DetalleRecibo> DetalleRecibos { get; set; }

		#region "IDEnvioRecibo"
		/// <summary>
		/// Identificador que debe tener el documento de EnvioRecibos
		/// </summary>
		object _IDEnvioRecibo;
		/// <summary>
		/// Serves as the SetRecibos ID attribute and as the reference passed when signing. Spaces
		/// become hyphens, so "Set Recibo 1" becomes "Set-Recibo-1". The empty string is refused,
		/// while null, DBNull.Value or "null" leave the ID unset.
		/// </summary>
		public object IDEnvioRecibo
		{
			get
			{
				if (_IDEnvioRecibo == null) { return DBNull.Value; }
				else { return _IDEnvioRecibo; }
			}
			set
			{
				int maximoCaracteres = 100;

				if (value == null) { _IDEnvioRecibo = DBNull.Value; }
				else if (value.Equals("null") | value == DBNull.Value) { _IDEnvioRecibo = DBNull.Value; }
				else
				{
					if (value.Equals("")) { throw new Exception("El ID del envio recibo no puede estar vacío."); }
					else if (value.ToString().Length > maximoCaracteres) { throw new Exception("El ID del envio recibo no puede tener más de " + maximoCaracteres.ToString() + " carácteres"); }
					else { this._IDEnvioRecibo = value.ToString().Replace(" ", "-").Trim(); }
				}
			}
		}
		#endregion
		/// <summary>
		/// Reads everything from envRecb but stores the signed document on the instance it is
		/// called on; these need not be the same object.
		/// </summary>
		public XmlDocument crearEnvioRecibo(EnvioRecibos envRecb)
		{
			if (envRecb.Certificado == null) { throw new Exception("Debe incluir el certificado junto con el EnvioRecibos"); }

			StringBuilder xmlSB = new StringBuilder();

			xmlSB.AppendLine("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>");
			xmlSB.AppendLine("<EnvioRecibos xmlns=\"http://www.sii.cl/SiiDte\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.sii.cl/SiiDte EnvioRecibos_v10.xsd\" version=\"1.0\">");

			xmlSB.AppendLine("<SetRecibos ID=\"" + envRecb.IDEnvioRecibo.ToString() + "\">");
			xmlSB.AppendLine("<Caratula version=\"1.0\">");

			xmlSB.AppendLine("<RutResponde>" + envRecb.Caratula.RutResponde.ToString() + "</RutResponde>");
			xmlSB.AppendLine("<RutRecibe>" + envRecb.Caratula.RutRecibe.ToString() + "</RutRecibe>");

			// Unset contact getters return DBNull.Value, whose text is empty, so missing contact
			// data leaves its element out. Free text is escaped so that characters such as & and <
			// stay valid XML.
			if (envRecb.Caratula.NombreContacto.ToString() != string.Empty) { xmlSB.AppendLine("<NmbContacto>" + SecurityElement.Escape(envRecb.Caratula.NombreContacto.ToString()) + "</NmbContacto>"); }
			if (envRecb.Caratula.FonoContacto.ToString() != string.Empty) { xmlSB.AppendLine("<FonoContacto>" + SecurityElement.Escape(envRecb.Caratula.FonoContacto.ToString()) + "</FonoContacto>"); }
			if (envRecb.Caratula.MailContacto.ToString() != string.Empty) { xmlSB.AppendLine("<MailContacto>" + SecurityElement.Escape(envRecb.Caratula.MailContacto.ToString()) + "</MailContacto>"); }
			
			// If FechaFirma was never set, this read fills it with the current local time.
			xmlSB.AppendLine("<TmstFirmaEnv>" + envRecb.Caratula.FechaFirma.ToString() + "</TmstFirmaEnv>");
			xmlSB.AppendLine("</Caratula>");

			foreach (DetalleRecibo dr in envRecb.DetalleRecibos)
			{
				// From the second receipt on, a blank line is written between receipts.
				if (envRecb.DetalleRecibos.IndexOf(dr) > 0) { xmlSB.AppendLine(""); }

				// A receipt with no XML yet is given the envelope's certificate and built here;
				// receipts already built are appended as they are.
				if (dr.ReciboXML == null) {
					dr.Certificado = envRecb.Certificado;
					dr.crearReciboXML(dr);
				}	

				xmlSB.Append(dr.ReciboXML);
			}

            xmlSB.AppendLine("</SetRecibos>");
			xmlSB.AppendLine("</EnvioRecibos>");
			
			var xd = new XmlDocument();
			// Whitespace is preserved so that the signed text keeps the exact layout written
			// above.
			xd.PreserveWhitespace = true;
			xd.LoadXml(xmlSB.ToString());

			//Firmar el documento XML del EnvioRecibos
			Helper.FirmarDocumentoXml(ref xd, envRecb.Certificado, envRecb.IDEnvioRecibo.ToString());

			this.EnvioReciboXMLDoc = xd;
			this.EnvioReciboXML = xd.OuterXml;

			return xd;
		}

		/// <summary>
		/// Fills a new EnvioRecibos and leaves the instance it is called on unchanged. With soloXML
		/// true, only the raw XML and the parsed document are filled in.
		/// </summary>
		public EnvioRecibos leerEnvioReciboXML(string envioReciboXML, bool soloXML)
		{
			var xd = new XmlDocument();
			xd.PreserveWhitespace = true;
			xd.LoadXml(envioReciboXML);

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(xd.NameTable);
			// Binds the prefix sii to the root element's namespace, so the XPath queries below
			// only match elements in that namespace.
			nsmgr.AddNamespace("sii", xd.DocumentElement.NamespaceURI);
			
			var ret = new EnvioRecibos();
			ret.EnvioReciboXML = xd.OuterXml;
			ret.EnvioReciboXMLDoc = xd;

            if (!soloXML)
			{
                var nodoRootDoc = xd.SelectNodes("/sii:*", nsmgr);

                ret.IDEnvioRecibo = Helper.BuscarNodoPorNombre(nodoRootDoc, "SetRecibos").Attributes["ID"].Value;
				ret.Caratula = new EnvioRecibos_Caratula();
                ret.Caratula.RutResponde = Helper.BuscarNodoPorNombre(nodoRootDoc, "RutResponde").InnerText;
				ret.Caratula.RutRecibe = Helper.BuscarNodoPorNombre(nodoRootDoc, "RutRecibe").InnerText;
				// The contact elements are optional: a missing node gives null, which the cover
				// setters store as DBNull.Value. The required RutResponde, RutRecibe and
				// TmstFirmaEnv reads have no such guard.
				ret.Caratula.NombreContacto = Helper.BuscarNodoPorNombre(nodoRootDoc, "NmbContacto")?.InnerText;
				ret.Caratula.FonoContacto = Helper.BuscarNodoPorNombre(nodoRootDoc, "FonoContacto")?.InnerText;
				ret.Caratula.MailContacto = Helper.BuscarNodoPorNombre(nodoRootDoc, "MailContacto")?.InnerText;
				// The signature time goes through the FechaFirma setter, which rereads it and
				// writes it back as yyyy-MM-ddTHH:mm:ss.
				ret.Caratula.FechaFirma = Helper.BuscarNodoPorNombre(nodoRootDoc, "TmstFirmaEnv").InnerText;

				List<DetalleRecibo> detalles = new List<DetalleRecibo>();

				// Each Recibo under SetRecibos is parsed from its own outer XML by
				// DetalleRecibo.leerReciboXML, in document order.
				foreach (XmlNode nodoDR in xd.SelectNodes(".//sii:EnvioRecibos/sii:SetRecibos/sii:Recibo", nsmgr)) { detalles.Add(new DetalleRecibo().leerReciboXML(nodoDR.OuterXml, false)); }

                ret.DetalleRecibos = detalles;
			}
			return ret;
		}
	}
}
