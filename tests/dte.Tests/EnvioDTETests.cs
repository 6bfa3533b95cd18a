/*
 * Builds an EnvioDTE from the three signed sample DTEs and checks the generated XML. Subtotals per
 * document type must be right, and the root signature must verify, both in memory and after saving
 * to disk and reloading as ISO-8859-1. The envelope is then read back, its header values and
 * digest are compared, and its parsed DTEs are reused to build a second signed envelope.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;

namespace dte.Tests
{
    public class EnvioDTETests
    {
        /// <summary>
        /// Flattens each SubTotDTE into "type=count" in document order. Two type-33 DTEs and one
        /// type-61 DTE give "33=2" and "61=1".
        /// </summary>
        static string[] Subtotales(XmlDocument envio) =>
            envio.GetElementsByTagName("SubTotDTE").Cast<XmlElement>()
                .Select(s => s["TpoDTE"].InnerText + "=" + s["NroDTE"].InnerText).ToArray();

        [Fact]
        public void CrearDesdeTextosCuentaSubtotalesYFirmaElSetDTE()
        {
            var envio = Datos.NuevoEnvio(Datos.DTEs());
            // crearEnvioDTEXML receives the envelope it is called on. It also fills
            // Caratula.Subtotales, which the next assertion compares with the XML subtotals.
            XmlDocument xml = envio.crearEnvioDTEXML(envio);

            Assert.Equal(new[] { "33=2", "61=1" }, Subtotales(xml));
            Assert.Equal(new[] { "33=2", "61=1" }, envio.Caratula.Subtotales.Select(s => s.TipoDTE + "=" + s.CantidadDocumentos));
            Assert.Equal(3, xml.GetElementsByTagName("DTE").Count);
            Assert.True(Datos.FirmaValida(xml, Datos.FirmaRaiz(xml), envio.Certificado));

            // The round trip through a temporary file, read back as ISO-8859-1, checks that the
            // saved bytes still verify. Cargar preserves whitespace so the signed content is not
            // reformatted.
            string archivo = Path.GetTempFileName();
            xml.Save(archivo);
            XmlDocument guardado = Datos.Cargar(File.ReadAllText(archivo, Encoding.GetEncoding("ISO-8859-1")));
            File.Delete(archivo);
            Assert.True(Datos.FirmaValida(guardado, Datos.FirmaRaiz(guardado), envio.Certificado));
        }

        [Fact]
        public void LeerDevuelveCaratulaDigestPropioYDTEsQueSirvenParaOtroEnvio()
        {
            var original = Datos.NuevoEnvio(Datos.DTEs());
            XmlDocument xml = original.crearEnvioDTEXML(original);

            // After reading, Digest must equal the DigestValue of the root signature's reference.
            // Each parsed DTE exposes its own signed document as DTEsolo, which verifies on its
            // own.
            EnvioDTE leido = new EnvioDTE().leerEnvioDTEXML(xml.OuterXml, true);

            Assert.Equal("SetDoc1", leido.IDEnvioDTE);
            Assert.Equal("60803000-K", leido.Caratula.RutReceptor);
            Assert.Equal("2014-08-22", leido.Caratula.FechaResolucion);
            Assert.Equal("2026-11-05T12:00:00", leido.Caratula.TimeStamp);
            Assert.Equal(new object[] { 33, 61 }, leido.Caratula.Subtotales.Select(s => s.TipoDTE));
            Assert.Equal(Datos.FirmaRaiz(xml)["SignedInfo"]["Reference"]["DigestValue"].InnerText, leido.Digest);
            var dtes = (List<DTE>)leido.DTEincluidos;
            Assert.Equal(3, dtes.Count);
            Assert.Equal("F55T61", dtes[2].DTEsolo.DocumentElement["Documento"].GetAttribute("ID"));
            Assert.True(Datos.FirmaValida(dtes[2].DTEsolo, Datos.FirmaRaiz(dtes[2].DTEsolo), original.Certificado));

            // This time the parsed List<DTE> is passed as DTEincluidos instead of signed strings,
            // and must give the same subtotals and a valid signature.
            var reenvio = Datos.NuevoEnvio(dtes);
            XmlDocument xml2 = reenvio.crearEnvioDTEXML(reenvio);
            Assert.Equal(new[] { "33=2", "61=1" }, Subtotales(xml2));
            Assert.True(Datos.FirmaValida(xml2, Datos.FirmaRaiz(xml2), reenvio.Certificado));
        }

        [Fact]
        public void FechaDeResolucionSeLeeDiaPrimeroEnCulturaConMesPrimero()
        {
            // "10-08-2014" is read day-first even under en-US, giving 2014-08-10 rather than
            // October 8.
            Datos.EnCultura("en-US", () => Assert.Equal("2014-08-10", new EnvioDTE_Caratula { FechaResolucion = "10-08-2014" }.FechaResolucion));
        }
    }
}
