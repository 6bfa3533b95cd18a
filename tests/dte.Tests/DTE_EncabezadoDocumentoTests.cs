/*
 * Tests DTE_EncabezadoDocumento and its tax table rows. They cover normalization of types, folios,
 * dates, RUTs, texts and amounts, and the messages for rejected or missing values. They also cover
 * rules that depend on the document type: the emitter's transfer type and the authorization folio
 * are required only for the type 52 header built below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace dte.Tests
{
    public class DTE_EncabezadoDocumentoTests
    {
        /// <summary>
        /// Header with TipoDTE 52 and TipoGuia 8, under which the later tests find
        /// TipoEmisorTrasladoExcepcional required.
        /// </summary>
        static DTE_EncabezadoDocumento GuiaExportacion()
        {
            var e = new DTE_EncabezadoDocumento(true);
            e.TipoDTE = 52;
            e.TipoGuia = 8;
            return e;
        }

        [Fact]
        public void EncabezadoYSuTablaNormalizanLoQueReciben()
        {
            Datos.ConComa(() =>
            {
                // Each value arrives in a loose form: a description for the type, leading zeros, a
                // date with time, a RUT with dots, padded text and a tax type given by its full
                // description.
                var e = new DTE_EncabezadoDocumento(true);
                e.TipoDTE = "Factura Electrónica";
                e.Folio = "000123";
                e.Fecha = "2026-11-02T15:30:00";
                e.RutEmisor = "76.123.456-7";
                e.RazonSocialEmisor = "  Comercial O'Higgins  ";
                e.TasaIVA = "19.5";
                e.TipoCambio = "950.1234";
                e.MontoTotal = "122550";
                e.TablaImpuestosAdicORetenciones = new List<DTE_TablaImpuestosAdicionalesRetenciones> {
                    new DTE_TablaImpuestosAdicionalesRetenciones {
                        TipoImpuestoRetencionAdicional = "IVA Retenido Total (Factura Compra del Contribuyente) [F29 - C039]",
                        TasaImpuestoRetencionAdicional = "19.5", ValorImpuestoRetencionAdicional = "9500" } };

                // "Factura Electrónica" maps to 33 and "000123" to 123. The time is dropped, the
                // RUT loses its dots, the name is trimmed and MontoTotal becomes a long.
                Assert.Equal(33, e.TipoDTE);
                Assert.Equal(123, e.Folio);
                Assert.Equal("2026-11-02", e.Fecha);
                Assert.Equal("76123456-7", e.RutEmisor);
                Assert.Equal("Comercial O'Higgins", e.RazonSocialEmisor);
                Assert.Equal("19.5", e.TasaIVA);
                Assert.Equal("950.1234", e.TipoCambio);
                Assert.Equal(122550L, e.MontoTotal);
                // MontoExento was never set: with type 33 it reads as "", while with type 34 the
                // later test shows it throws.
                Assert.Equal("", e.MontoExento);
                var fila = e.TablaImpuestosAdicORetenciones.Single();
                // The full tax description maps to code 15.
                Assert.Equal(15, fila.TipoImpuestoRetencionAdicional);
                Assert.Equal("19.5", fila.TasaImpuestoRetencionAdicional);
                Assert.Equal(9500L, fila.ValorImpuestoRetencionAdicional);
            });
        }

        /// <summary>
        /// The description, the member name, the code as text and the code as an int all read back
        /// as the int 33.
        /// </summary>
        [Theory]
        [InlineData("Factura Electrónica")]
        [InlineData("FacturaElectronica")]
        [InlineData("33")]
        [InlineData(33)]
        public void TipoDTEPorDescripcionNombreONumero(object valor)
        {
            Assert.Equal(33, new DTE_EncabezadoDocumento(true) { TipoDTE = valor }.TipoDTE);
        }

        [Theory]
        [InlineData("99", "El tipo de documento electrónico no corresponde a ninguno de los códigos disponibles")]
        [InlineData("abc", "El valor de El tipo de documento electrónico proporcionado no es numérico")]
        public void TipoDTEDesconocidoSeRechaza(string valor, string mensaje)
        {
            Assert.Equal(mensaje, Datos.Error(() => new DTE_EncabezadoDocumento(true).TipoDTE = valor));
        }

        [Fact]
        public void FolioHastaDiezDigitosYNoNegativo()
        {
            var e = new DTE_EncabezadoDocumento(true) { Folio = "1234567890" };
            Assert.Equal(1234567890, e.Folio);
            Assert.Equal("El folio del documento debe ser numérico, entero y menor a 10 dígitos.", Datos.Error(() => e.Folio = "12345678901"));
            Assert.Equal("El folio del documento no debe ser menor que cero.", Datos.Error(() => e.Folio = "-1"));
        }

        /// <summary>
        /// A row whose expected value equals its input is accepted. The rest give the limits: 3
        /// integer digits, 2 decimals, no negatives, numeric text.
        /// </summary>
        [Theory]
        [InlineData("123.45", "123.45")]
        [InlineData("1234", "La Tasa del IVA no puede tener más de 3 enteros.")]
        [InlineData("19.125", "La Tasa del IVA no puede tener más de 2 decimales")]
        [InlineData("-1", "La Tasa del IVA no puede ser menor que cero.")]
        [InlineData("1a", "La Tasa del IVA debe ser numérica.")]
        public void TasaIVALimitesEnCulturaConComa(string valor, string esperado)
        {
            Datos.ConComa(() =>
            {
                var e = new DTE_EncabezadoDocumento(true);
                if (esperado == valor) { e.TasaIVA = valor; Assert.Equal(esperado, e.TasaIVA); }
                else Assert.Equal(esperado, Datos.Error(() => e.TasaIVA = valor));
            });
        }

        [Fact]
        public void CamposObligatoriosLanzanMientrasFaltan()
        {
            var e = new DTE_EncabezadoDocumento(true);
            Assert.Equal("El tipo de documento electrónico no puede estar vacío.", Datos.Error(() => _ = e.TipoDTE));
            Assert.Equal("El folio del documento no puede estar vacío.", Datos.Error(() => _ = e.Folio));
            Assert.Equal("El monto total no puede ser nulo", Datos.Error(() => _ = e.MontoTotal));
            // Setting type 34 makes MontoExento required; before that, only the three checks above
            // throw.
            e.TipoDTE = 34;
            Assert.Equal("El monto exento no puede estar vacío", Datos.Error(() => _ = e.MontoExento));
        }

        /// <summary>
        /// Only type 33 with verification on rejects an empty emitter address. Type 61 and an
        /// unverified header both accept it.
        /// </summary>
        [Theory]
        [InlineData(61, true, false)]
        [InlineData(33, true, true)]
        [InlineData(33, false, false)]
        public void DireccionEmisorVaciaSoloParaNotasOSinVerificar(int tipo, bool verificar, bool lanza)
        {
            var e = new DTE_EncabezadoDocumento(verificar) { TipoDTE = tipo };
            if (lanza) Assert.Equal("La dirección del emisor no puede estar vacía.", Datos.Error(() => e.DireccionEmisor = ""));
            else { e.DireccionEmisor = ""; Assert.Equal("", e.DireccionEmisor); }
        }

        [Fact]
        public void TablaDeImpuestosHastaVeinteFilasYSusValoresRechazados()
        {
            var e = new DTE_EncabezadoDocumento(true);
            Func<int, List<DTE_TablaImpuestosAdicionalesRetenciones>> filas =
                n => Enumerable.Range(0, n).Select(_ => new DTE_TablaImpuestosAdicionalesRetenciones()).ToList();
            // The other-currency table accepts 20 rows, and the local table rejects 21.
            e.TablaImpuestosAdicORetencionesOtraMoneda = filas(20);
            Assert.Equal("Se pueden agregar hasta 20 impuestos o retenciones a la tabla.", Datos.Error(() => e.TablaImpuestosAdicORetenciones = filas(21)));

            var fila = new DTE_TablaImpuestosAdicionalesRetenciones();
            // A new row reads "" for its type rather than throwing.
            Assert.Equal("", fila.TipoImpuestoRetencionAdicional);
            // "13" is numeric but not an available tax type, and the tax value must be a whole
            // number.
            Assert.Equal("El tipo de impuesto o retención adicional no corresponde a ninguno de los códigos disponibles", Datos.Error(() => fila.TipoImpuestoRetencionAdicional = "13"));
            Assert.Equal("La tasa del impuesto o retencion adicional no puede tener más de 2 decimales", Datos.Error(() => fila.TasaImpuestoRetencionAdicional = "1.125"));
            Assert.Equal("El valor del impuesto o retencion adicional debe ser numérico y entero.", Datos.Error(() => fila.ValorImpuestoRetencionAdicional = "12.5"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void TipoDeImpuestoVacioDejaLaFilaVacia(object valor)
        {
            Assert.Equal("", new DTE_TablaImpuestosAdicionalesRetenciones { TipoImpuestoRetencionAdicional = valor }.TipoImpuestoRetencionAdicional);
        }

        [Fact]
        public void FacturaSinTipoDeGuiaNoPideTipoDeEmisor()
        {
            // For type 33 the emitter transfer type reads "" instead of raising the export-guide
            // requirement.
            Assert.Equal("", new DTE_EncabezadoDocumento(true) { TipoDTE = 33 }.TipoEmisorTrasladoExcepcional);
        }

        [Theory]
        [InlineData("RazonSocialEmisor", 100)]
        [InlineData("GiroEmisor", 80)]
        public void TextoLargoSeCortaAlLimite(string propiedad, int limite)
        {
            var e = new DTE_EncabezadoDocumento(true);
            var p = typeof(DTE_EncabezadoDocumento).GetProperty(propiedad);
            // 150 characters are cut to the limit, not rejected: 100 for RazonSocialEmisor, 80 for
            // GiroEmisor.
            p.SetValue(e, new string('x', 150));
            Assert.Equal(limite, p.GetValue(e).ToString().Length);
        }

        [Fact]
        public void GuiaDeExportacionPideTipoDeEmisorSoloMientrasFalta()
        {
            var e = GuiaExportacion();
            // The lambda only reads the property, so here the getter throws while no value is set.
            var error = Assert.Throws<Exception>(() => e.TipoEmisorTrasladoExcepcional);
            Assert.StartsWith("Debe seleccionar un tipo de emisor de traslado excepcional", error.Message);
            // Once "1" is set, the getter returns the int 1 and the requirement is met.
            e.TipoEmisorTrasladoExcepcional = "1";
            Assert.Equal(1, e.TipoEmisorTrasladoExcepcional);
        }

        [Fact]
        public void ContribuyenteAutorizadoPideFolioYFechaSoloMientrasFaltan()
        {
            var e = GuiaExportacion();
            // Emitter type 4 requires the authorization folio and its date. Both getters throw the
            // same folio message until they are set.
            e.TipoEmisorTrasladoExcepcional = 4;
            Assert.StartsWith("Debe ingresar el folio de autorización", Assert.Throws<Exception>(() => e.FolioAutorizacion).Message);
            Assert.StartsWith("Debe ingresar el folio de autorización", Assert.Throws<Exception>(() => e.FechaFolioAutorizacion).Message);
            e.FolioAutorizacion = "123";
            e.FechaFolioAutorizacion = "2010-05-20";
            Assert.Equal(123, e.FolioAutorizacion);
            Assert.Equal("2010-05-20", e.FechaFolioAutorizacion);
        }

        /// <summary>
        /// The bounds are inclusive: 2003-04-01 and 2050-12-31 pass, and the day before and the day
        /// after fail with the DateTime message.
        /// </summary>
        [Theory]
        [InlineData("2003-04-01", true)]
        [InlineData("2050-12-31", true)]
        [InlineData("2003-03-31", false)]
        [InlineData("2051-01-01", false)]
        public void FechaFolioAutorizacionEntre2003y2050(string fecha, bool aceptada)
        {
            var e = new DTE_EncabezadoDocumento(true);
            if (aceptada)
            {
                e.FechaFolioAutorizacion = fecha;
                Assert.Equal(fecha, e.FechaFolioAutorizacion);
            }
            else
                Assert.Equal("La fecha del folio de autorización debe de tipo DateTime",
                    Assert.Throws<Exception>(() => e.FechaFolioAutorizacion = fecha).Message);
        }
    }
}
