using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Xml;
using Xunit;

namespace dte.Tests
{
    /// <summary>
    /// The test certificate, the sample DTE texts and signature checks shared by the tests.
    /// </summary>
    static class Datos
    {
        public static string Ruta(string archivo) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos", archivo);

        public static X509Certificate2 Certificado() => new X509Certificate2(Ruta("prueba.pfx"), "prueba");

        /// <summary>The three sample DTEs (types 33, 33 and 61), each signed over its Documento.</summary>
        public static List<string> DTEs() =>
            new[] { "dte33_101.xml", "dte33_102.xml", "dte61_55.xml" }.Select(a => Firmado(File.ReadAllText(Ruta(a)))).ToList();

        public static string Firmado(string dte)
        {
            XmlDocument doc = Cargar(dte);
            Helper.FirmarDocumentoXml(ref doc, Certificado(), doc.DocumentElement["Documento"].GetAttribute("ID"));
            return doc.OuterXml;
        }

        public static EnvioDTE NuevoEnvio(object dtes) => new EnvioDTE
        {
            Certificado = Certificado(),
            IDEnvioDTE = "SetDoc1",
            DTEincluidos = dtes,
            Caratula = new EnvioDTE_Caratula
            {
                RutEmisor = "76123456-7",
                RutEnvia = "11111111-1",
                RutReceptor = "60803000-K",
                FechaResolucion = "2014-08-22",
                NumeroResolucion = "0",
                TimeStamp = "2026-11-05T12:00:00"
            }
        };

        /// <summary>The signature that is the last child of the document's root.</summary>
        public static XmlElement FirmaRaiz(XmlDocument doc)
        {
            var firma = doc.DocumentElement.ChildNodes.OfType<XmlElement>().Last();
            return firma.LocalName == "Signature" ? firma : null;
        }

        public static bool FirmaValida(XmlDocument doc, XmlElement firma, X509Certificate2 cert)
        {
            var signed = new SignedXml(doc);
            signed.LoadXml(firma);
            return signed.CheckSignature(cert, true);
        }

        /// <summary>The message of the Exception that the action throws.</summary>
        public static string Error(Action accion) => Assert.Throws<Exception>(accion).Message;

        /// <summary>The message of the Exception that the property's setter throws for the value.</summary>
        public static string ErrorAlAsignar(object destino, string propiedad, object valor) =>
            Assert.Throws<System.Reflection.TargetInvocationException>(() => destino.GetType().GetProperty(propiedad).SetValue(destino, valor)).InnerException.Message;

        /// <summary>Runs the action under es-CL, whose decimal separator is a comma.</summary>
        public static void ConComa(Action accion) => EnCultura("es-CL", () =>
        {
            Assert.Equal(",", Helper.Separador);
            accion();
        });

        /// <summary>Runs the action under the named culture.</summary>
        public static void EnCultura(string cultura, Action accion)
        {
            CultureInfo antes = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultura);
            try { accion(); }
            finally { Thread.CurrentThread.CurrentCulture = antes; }
        }

        /// <summary>Assigns the value to the property and reads the property back.</summary>
        public static object AsignarYLeer(object destino, string propiedad, object valor)
        {
            var p = destino.GetType().GetProperty(propiedad);
            p.SetValue(destino, valor);
            return p.GetValue(destino);
        }

        public static XmlDocument Cargar(string xml)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            return doc;
        }
    }
}
