/*
 * Tests Helper.ReemplazarCaracterXML, which escapes quotes in text content, and
 * Helper.BuscarNodoPorNombre, which searches for a node by name.
 */
using System.Xml;
using Xunit;

namespace dte.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ReemplazarCaracterXMLSoloTocaElTextoYNoRompeLaFirma()
        {
            // Only text content changes: a double quote becomes &quot; and an apostrophe becomes
            // &apos;. Attributes, comments, CDATA and processing instructions are left untouched,
            // and the DTE's version="1.0" keeps its quotes. The signature still verifies because
            // the escaped text parses back to the same characters.
            Assert.Equal("<a b=\"x'>y\" c='\"'><!-- \"c\" -->d&quot;e&apos;<![CDATA[\"]]><?pi \"?></a>",
                Helper.ReemplazarCaracterXML("<a b=\"x'>y\" c='\"'><!-- \"c\" -->d\"e'<![CDATA[\"]]><?pi \"?></a>"));

            string firmado = Datos.DTEs()[0];
            string reemplazado = Helper.ReemplazarCaracterXML(firmado);
            Assert.Contains("O&apos;Higgins", reemplazado);
            Assert.Contains("&quot;El Sur&quot;", reemplazado);
            Assert.Contains("<DTE version=\"1.0\"", reemplazado);
            XmlDocument doc = Datos.Cargar(reemplazado);
            Assert.True(Datos.FirmaValida(doc, Datos.FirmaRaiz(doc), Datos.Certificado()));
        }

        [Fact]
        public void BuscarNodoPorNombreHallaPrimeroElMenosProfundoYNullSiNoHay()
        {
            // "b" appears at depth two inside a and at depth one directly under r. The shallower
            // "arriba" is returned even though it comes later in the document, and a missing name
            // gives null.
            XmlDocument doc = Datos.Cargar("<r><a><b>hondo</b></a><b>arriba</b></r>");
            Assert.Equal("arriba", Helper.BuscarNodoPorNombre(doc.ChildNodes, "b").InnerText);
            Assert.Null(Helper.BuscarNodoPorNombre(doc.ChildNodes, "c"));
        }
    }
}
