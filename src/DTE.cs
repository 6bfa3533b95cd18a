using System;
using System.Xml;

namespace dte
{
	/// <summary>
	/// Documento Tributario Electrónico timbrado y firmado, tal como va dentro de un EnvioDTE
	/// </summary>
	public class DTE
	{
		/// <summary>
		/// El documento por sí solo (raíz DTE), con su firma
		/// </summary>
		public XmlDocument DTEsolo { get; set; }

		/// <summary>
		/// El documento timbrado y firmado, el texto que se incluye en el envío
		/// </summary>
		public XmlDocument DTETimbradoFirmado { get; set; }

		/// <summary>
		/// Devuelve un DTE nuevo para el nodo DTE indicado.
		/// </summary>
		public DTE leerDTEXML(XmlNode nodoDTE, XmlNamespaceManager xmlns, bool soloXML)
		{
			XmlDocument documento = new XmlDocument();
			documento.PreserveWhitespace = true;
			documento.LoadXml(nodoDTE.OuterXml);

			DTE dte = new DTE();
			dte.DTEsolo = documento;
			dte.DTETimbradoFirmado = documento;
			return dte;
		}
	}
}
