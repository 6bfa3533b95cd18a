using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;

namespace dte
{
	/// <summary>
	/// Funciones comunes a las clases de datos y a la construcción de los envíos
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Separador decimal de la cultura actual; las clases de datos cambian "." por él antes de
		/// convertir el número y lo devuelven a "." al guardarlo.
		/// </summary>
		public static string Separador
		{
			get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
		}

		/// <summary>
		/// Verdadero para null, DBNull, el texto vacío y el texto "null": los valores que los setters
		/// tratan como vacíos antes de buscarlos en una enumeración.
		/// </summary>
		public static bool EsValorVacio(object valor)
		{
			string texto = Convert.ToString(valor);
			return texto == "" || texto == "null";
		}

		/// <summary>
		/// Fecha dada a un setter: un DateTime se toma tal cual y un texto se lee como día-mes-año
		/// (es-CL), sea cual sea la cultura del equipo; las fechas ISO (aaaa-mm-dd) se leen igual.
		/// </summary>
		public static DateTime LeerFecha(object valor)
		{
			if (valor is DateTime) { return (DateTime)valor; }
			return DateTime.Parse(valor.ToString(), CultureInfo.GetCultureInfo("es-CL"));
		}

		/// <summary>
		/// Primer nodo con el nombre indicado entre los nodos dados y sus descendientes, buscado
		/// nivel por nivel: los nodos propios de un envío se hallan antes que los de los documentos
		/// que contiene. Devuelve null cuando no hay ninguno.
		/// </summary>
		public static XmlNode BuscarNodoPorNombre(XmlNodeList nodos, string nombre)
		{
			Queue<XmlNode> pendientes = new Queue<XmlNode>();
			foreach (XmlNode nodo in nodos) { pendientes.Enqueue(nodo); }

			while (pendientes.Count > 0)
			{
				XmlNode nodo = pendientes.Dequeue();
				if (nodo.Name == nombre) { return nodo; }
				foreach (XmlNode hijo in nodo.ChildNodes) { pendientes.Enqueue(hijo); }
			}
			return null;
		}

		/// <summary>
		/// Firma el elemento cuyo atributo ID es el indicado (RSA-SHA1, digest SHA1, como pide el
		/// SII) y agrega la firma como último hijo de la raíz del documento.
		/// </summary>
		public static void FirmarDocumentoXml(ref XmlDocument documento, X509Certificate2 certificado, string id)
		{
			SignedXml firma = new SignedXml(documento);
			firma.SigningKey = certificado.GetRSAPrivateKey();
			firma.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

			Reference referencia = new Reference("#" + id);
			referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
			firma.AddReference(referencia);

			KeyInfo datosLlave = new KeyInfo();
			datosLlave.AddClause(new RSAKeyValue(certificado.GetRSAPublicKey()));
			datosLlave.AddClause(new KeyInfoX509Data(certificado));
			firma.KeyInfo = datosLlave;

			firma.ComputeSignature();
			documento.DocumentElement.AppendChild(documento.ImportNode(firma.GetXml(), true));
		}

		/// <summary>
		/// Escribe las comillas dobles y simples del texto de los elementos como &amp;quot; y
		/// &amp;apos;. Etiquetas, comentarios, CDATA e instrucciones quedan como están, de modo que
		/// el texto sigue siendo el mismo XML y las firmas que contiene no cambian.
		/// </summary>
		public static string ReemplazarCaracterXML(string xml)
		{
			return Regex.Replace(xml, "<!--.*?-->|<!\\[CDATA\\[.*?\\]\\]>|<\\?.*?\\?>|<(?:[^>\"']|\"[^\"]*\"|'[^']*')*>|[\"']",
				m => m.Value == "\"" ? "&quot;" : m.Value == "'" ? "&apos;" : m.Value, RegexOptions.Singleline);
		}
	}
}
