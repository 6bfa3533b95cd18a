/*
 * Checks DTE.leerDTEXML through a full EnvioDTE round trip: the sample documents are wrapped,
 * signed, serialized and parsed again. One test checks that a full read fills and normalizes the
 * header, global discounts and references, and that an XML-only read leaves them out. The other
 * checks that a bad value in the XML surfaces with the property's own message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace dte.Tests
{
    public class DTETests
    {
        /// <summary>
        /// Going through OuterXml and leerEnvioDTEXML means every value asserted below has passed
        /// through DTE.Asignar and the property setters.
        /// </summary>
        static List<DTE> Leer(List<string> textos, bool soloXML)
        {
            var envio = Datos.NuevoEnvio(textos);
            return (List<DTE>)new EnvioDTE().leerEnvioDTEXML(envio.crearEnvioDTEXML(envio).OuterXml, soloXML).DTEincluidos;
        }

        [Fact]
        public void LeerConValoresLlenaEncabezadoDescuentosYReferenciasNormalizados()
        {
            // Numeric texts such as "19.00" and "5.00" are still expected with a dot inside
            // Datos.ConComa, since the data classes store "." as Helper.Separador describes.
            Datos.ConComa(() =>
            {
                List<DTE> dtes = Leer(Datos.DTEs(), false);

                Assert.Equal(new object[] { 33, 33, 61 }, dtes.Select(d => d.Encabezado.TipoDTE));
                Assert.Equal(new object[] { 101, 102, 55 }, dtes.Select(d => d.Encabezado.Folio));
                Assert.Equal(new object[] { 122550L, 122550L, 12255L }, dtes.Select(d => d.Encabezado.MontoTotal));
                Assert.All(dtes, d => Assert.Equal("19.00", d.Encabezado.TasaIVA));
                // TpoMov holds one letter, and DTE.Miembro matches it by the initial of a
                // TipoDescuentoRecargo member, so the enum member comes back.
                Assert.All(dtes, d => Assert.Equal(Tipos.TipoDescuentoRecargo.Descuento, d.DescuentosRecargos.Single().TipoMovimiento));
                Assert.All(dtes, d => Assert.Equal(2, d.Referencias.Count));

                DTE_EncabezadoDocumento e = dtes[0].Encabezado;
                // DTEid and TimeStamp come from "../@ID" and "../TmstFirma", read from
                // Encabezado's parent, the Documento element.
                Assert.Equal("F101T33", e.DTEid);
                Assert.Equal("2026-11-02", e.Fecha);
                Assert.Equal(1, e.FormaPago);
                Assert.Equal(Tipos.TipoImpresionGuia.Ticket, e.TipoImpresion);
                Assert.Equal(Tipos.TipoMoneda.PESO_CL, e.TipoMoneda);
                Assert.Equal("76123456-7", e.RutEmisor);
                Assert.Equal("Comercial O'Higgins Limitada", e.RazonSocialEmisor);
                Assert.Equal(463020, e.CodigoActividadEconomica);
                Assert.Equal("Distribuidora \"El Sur\" SpA", e.RazonSocialReceptor);
                Assert.Equal("Temuco", e.CiudadReceptor);
                Assert.Equal(95000L, e.MontoNeto);
                Assert.Equal(18050L, e.IVA);
                Assert.Equal("2026-11-02T10:15:00", e.TimeStamp);
                DTE_TablaImpuestosAdicionalesRetenciones impuesto = e.TablaImpuestosAdicORetenciones.Single();
                Assert.Equal(27, impuesto.TipoImpuestoRetencionAdicional);
                Assert.Equal("10", impuesto.TasaImpuestoRetencionAdicional);
                Assert.Equal(9500L, impuesto.ValorImpuestoRetencionAdicional);
                // leerDTEXML assigns an impuestos table only when at least one row was found, so
                // the missing other-currency table stays null rather than empty.
                Assert.Null(e.TablaImpuestosAdicORetencionesOtraMoneda);
                Assert.Equal("", e.Patente);

                DTE_DescuentosRecargos descuento = dtes[0].DescuentosRecargos[0];
                Assert.Equal("Descuento por volumen", descuento.Glosa);
                Assert.Equal("%", descuento.TipoValor);
                Assert.Equal("5.00", descuento.Valor);

                DTE_ReferenciaDocumento referencia = dtes[2].Referencias[0];
                Assert.Equal("33", referencia.TipoDocumentoReferencia);
                Assert.Equal("101", referencia.FolioReferencia);
                Assert.Equal("2026-11-02", referencia.FechaReferencia);
                Assert.Equal(3, referencia.CodigoReferencia);
                Assert.Equal("OC-5521", dtes[2].Referencias[1].FolioReferencia);

                // With soloXML true no header is parsed, yet DTEsolo still holds a copy whose root
                // is the DTE element.
                Assert.All(Leer(Datos.DTEs(), true), d => { Assert.Null(d.Encabezado); Assert.Equal("DTE", d.DTEsolo.DocumentElement.Name); });
            });
        }

        [Fact]
        public void LeerUnFolioNoNumericoFallaConElMensajeDelFolio()
        {
            List<string> textos = Datos.DTEs();
            textos[1] = textos[1].Replace("<Folio>102</Folio>", "<Folio>A102</Folio>");
            // Asignar rethrows the setter's inner exception, so the folio message arrives as a
            // plain Exception, not wrapped.
            var error = Assert.Throws<Exception>(() => Leer(textos, false));
            Assert.Equal("El folio del documento debe ser numérico, entero y menor a 10 dígitos.", error.Message);
        }
    }
}
