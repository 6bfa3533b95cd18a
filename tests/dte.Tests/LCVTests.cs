/*
 * Tests LCV_Detalle and its three table row types. Setters map text names to codes, parse numbers
 * and dates, store decimals with a point under any culture, and reject bad input with exact
 * messages. Required fields throw when read while unset, while optional empties read back as
 * DBNull.Value. Table setters enforce row limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace dte.Tests
{
    public class LCVTests
    {
        [Fact]
        public void LineaDelLibroYSusTablasNormalizanLoQueReciben()
        {
            // Runs under es-CL, where the decimal separator is a comma. The input "19.5" is still
            // accepted and read back with a point.
            Datos.ConComa(() =>
            {
                // "Factura Electrónica" becomes 33, "Anulado" becomes "A", and "Gastos rechazados"
                // becomes IVA code 3. Numbers become long or int and the timestamp is cut to a
                // date. Fields never assigned, such as MontoExento, read as DBNull.Value.
                var d = new LCV_Detalle
                {
                    TipoDocumento = "Factura Electrónica",
                    NumeroDocumento = "101",
                    FechaDocumento = "2026-11-02T10:00:00",
                    RutAsociado = "77654321-K",
                    TasaImpuesto = "19.5",
                    MontoNeto = "95000",
                    MontoTotal = "122550",
                    FolioAnulado = "Anulado",
                    TablaIVANoRecuperable = new List<LCV_TablaIVAnoRecuperable> {
                        new LCV_TablaIVAnoRecuperable { CodigoIVANoRecuperable = "Gastos rechazados", CantidadDocumentosIVANoRecuperable = "2", TotalMontoIVANoRecuperable = "500" } },
                    TablaImpuestosRecargos = new List<LCV_TablaImpuestosRecargos> {
                        new LCV_TablaImpuestosRecargos { CodigoImpuestoRecargo = "27", TasaImpuesto = "10", TotalMontoImpuestoRecargo = "9500" } },
                    TablaLiquidaciones = new List<LCV_TablaLiquidaciones> {
                        new LCV_TablaLiquidaciones { RutEmisor = "76123456-7", TotalValorNetoComisiones = "1000" } }
                };
                Assert.Equal(33, d.TipoDocumento);
                Assert.Equal(101L, d.NumeroDocumento);
                Assert.Equal("2026-11-02", d.FechaDocumento);
                Assert.Equal("77654321-K", d.RutAsociado);
                Assert.Equal("19.5", d.TasaImpuesto);
                Assert.Equal(122550L, d.MontoTotal);
                Assert.Equal("A", d.FolioAnulado);
                Assert.Equal(DBNull.Value, d.MontoExento);
                Assert.Equal(DBNull.Value, d.RazonSocial);
                Assert.Equal(3, d.TablaIVANoRecuperable[0].CodigoIVANoRecuperable);
                Assert.Equal(500L, d.TablaIVANoRecuperable[0].TotalMontoIVANoRecuperable);
                Assert.Equal(27, d.TablaImpuestosRecargos[0].CodigoImpuestoRecargo);
                Assert.Equal(DBNull.Value, d.TablaImpuestosRecargos[0].FactorImpuestoAdicional);
                Assert.Equal(1000L, d.TablaLiquidaciones[0].TotalValorNetoComisiones);
            });
        }

        [Fact]
        public void TablasConTopeDeFilas()
        {
            // The IVA table accepts 5 rows and throws at 6. The liquidation table accepts 20 rows
            // and throws at 21.
            var d = new LCV_Detalle { TablaIVANoRecuperable = Enumerable.Range(0, 5).Select(_ => new LCV_TablaIVAnoRecuperable()).ToList() };
            Assert.Equal("No pueden existir mas de 5 ocurrencias para la tabla de iva no recuperable",
                Datos.Error(() => d.TablaIVANoRecuperable = Enumerable.Range(0, 6).Select(_ => new LCV_TablaIVAnoRecuperable()).ToList()));
            d.TablaLiquidaciones = Enumerable.Range(0, 20).Select(_ => new LCV_TablaLiquidaciones()).ToList();
            Assert.Equal("No pueden existir mas 20 ocurrencias para la tabla de liquidaciones",
                Datos.Error(() => d.TablaLiquidaciones = Enumerable.Range(0, 21).Select(_ => new LCV_TablaLiquidaciones()).ToList()));
        }

        /// <summary>
        /// For non-electronic type 30, reading an empty RazonSocial throws. For electronic type 33
        /// it reads as DBNull.Value.
        /// </summary>
        [Theory]
        [InlineData(30, true)]
        [InlineData(33, false)]
        public void RazonSocialObligatoriaSoloParaDocumentosNoElectronicos(int tipo, bool lanza)
        {
            var d = new LCV_Detalle { TipoDocumento = tipo };
            if (lanza) Assert.Equal("Debe ingresar el nombre o razón social cuando los documentos no son electrónicos", Datos.Error(() => _ = d.RazonSocial));
            else Assert.Equal(DBNull.Value, d.RazonSocial);
        }

        /// <summary>
        /// Required fields throw when read while unset. FolioDocumentoReferencia reads as
        /// DBNull.Value until TipoDocumentoReferencia is set, after which an empty folio throws.
        /// </summary>
        [Fact]
        public void CamposObligatoriosLanzanMientrasFaltan()
        {
            var d = new LCV_Detalle();
            Assert.Equal("El tipo de documento no puede estar vacío.", Datos.Error(() => _ = d.TipoDocumento));
            Assert.Equal("El número de documento o folio no puede estar vacío.", Datos.Error(() => _ = d.NumeroDocumento));
            Assert.Equal(DBNull.Value, d.FolioDocumentoReferencia);
            d.TipoDocumentoReferencia = "33";
            Assert.Equal("El folio del documento de referencia no puede estar vacío cuando el tipo de documento de referencia no es vacio.", Datos.Error(() => _ = d.FolioDocumentoReferencia));
            Assert.Equal("El código del IVA no recuperable no puede estar vacío.", Datos.Error(() => _ = new LCV_TablaIVAnoRecuperable().CodigoIVANoRecuperable));
            Assert.Equal("El código del impuesto o recargo no puede estar vacío.", Datos.Error(() => _ = new LCV_TablaImpuestosRecargos().CodigoImpuestoRecargo));
        }

        /// <summary>
        /// "12345678901" has 11 digits, one over the limit. "-5" fails as not numeric and whole.
        /// "19.125" has three decimals where two are allowed. "76.123.456-7" is 12 characters, over
        /// the limit of 10.
        /// </summary>
        [Fact]
        public void ValoresRechazadosConSuMensaje()
        {
            var d = new LCV_Detalle();
            Assert.Equal("El tipo de documento proporcionado no corresponde a ninguno de los códigos disponibles", Datos.Error(() => d.TipoDocumento = "99"));
            Assert.Equal("El número de documento o folio no puede tener más de 10 dígitos.", Datos.Error(() => d.NumeroDocumento = "12345678901"));
            Assert.Equal("El número de documento o folio debe ser numérico y entero.", Datos.Error(() => d.NumeroDocumento = "-5"));
            Assert.Equal("La tasa de impuestos no puede tener más de 2 decimales", Datos.Error(() => d.TasaImpuesto = "19.125"));
            Assert.Equal("El código de IVA no recuperable proporcionado no corresponde a ninguno de los códigos disponibles",
                Datos.Error(() => new LCV_TablaIVAnoRecuperable().CodigoIVANoRecuperable = "5"));
            Assert.Equal("El código de impuesto o recargo proporcionado no corresponde a ninguno de los códigos disponibles",
                Datos.Error(() => new LCV_TablaImpuestosRecargos().CodigoImpuestoRecargo = "13"));
            Assert.Equal("El factor de impuesto adicional no puede tener más de 3 decimales",
                Datos.Error(() => new LCV_TablaImpuestosRecargos().FactorImpuestoAdicional = "1.2345"));
            Assert.Equal("El rut del emisor de las liquidaciones no puede tener más de 10 carácteres",
                Datos.Error(() => new LCV_TablaLiquidaciones().RutEmisor = "76.123.456-7"));
            Assert.Equal("El monto total exento de las comisiones y otros cargos debe ser numérico y entero.",
                Datos.Error(() => new LCV_TablaLiquidaciones().TotalValorExentoComisiones = "-1"));
        }

        /// <summary>
        /// Row TasaImpuesto and FactorImpuestoAdicional keep a point under a comma culture, as does
        /// the line's TasaImpuesto.
        /// </summary>
        [Fact]
        public void TasaImpuestoDeLaTablaSeGuardaConPuntoEnCulturaConComa()
        {
            Datos.ConComa(() =>
            {
                var t = new LCV_TablaImpuestosRecargos { TasaImpuesto = "19.5", FactorImpuestoAdicional = "1.5" };
                Assert.Equal("19.5", t.TasaImpuesto);
                Assert.Equal("1.5", t.FactorImpuestoAdicional);
                Assert.Equal("19.5", new LCV_Detalle { TasaImpuesto = "19.5" }.TasaImpuesto);
            });
        }

        /// <summary>
        /// Each row gives a property, an input and the expected read-back value. Operacion is the
        /// exception: "" reads as 1 while "null" reads as DBNull.Value. Elsewhere "", "null", null
        /// and DBNull.Value all read as DBNull.Value.
        /// </summary>
        public static IEnumerable<object[]> OpcionalesVacios => new[]
        {
            new object[] { "Operacion", "", 1 }, new object[] { "Operacion", "null", DBNull.Value },
            new object[] { "VentaSinCosto", "", DBNull.Value }, new object[] { "VentaSinCosto", "null", DBNull.Value },
            new object[] { "FolioAnulado", "", DBNull.Value }, new object[] { "FolioAnulado", "null", DBNull.Value },
            new object[] { "ExcepcionEmisorReceptor", "null", DBNull.Value },
            new object[] { "TipoImpuesto", null, DBNull.Value }, new object[] { "TipoImpuesto", DBNull.Value, DBNull.Value },
            new object[] { "TipoDocumentoReferencia", null, DBNull.Value }, new object[] { "TipoDocumentoReferencia", DBNull.Value, DBNull.Value },
            new object[] { "TasaImpuesto", null, DBNull.Value }
        };

        [Theory]
        [MemberData(nameof(OpcionalesVacios))]
        public void OpcionalesVaciosSeGuardanComoDBNull(string propiedad, object valor, object esperado)
        {
            // Assigns through reflection so that null and DBNull.Value can reach object-typed
            // setters.
            Assert.Equal(esperado, Datos.AsignarYLeer(new LCV_Detalle(), propiedad, valor));
        }

        [Fact]
        public void CodigoSucursalAceptaNueveDigitos()
        {
            // A nine-digit code is stored as the int 123456789, and a tenth digit is rejected.
            var d = new LCV_Detalle { CodigoSucursal = "123456789" };
            Assert.Equal(123456789, d.CodigoSucursal);
            Assert.Equal("El código de la sucursal no puede tener más de 9 dígitos.",
                Assert.Throws<Exception>(() => d.CodigoSucursal = "1234567890").Message);
        }

        [Fact]
        public void ExcepcionEmisorReceptorDesconocidaNombraSuCampo()
        {
            // "2" matches no exception code, and the message names the emisor/receptor field.
            var d = new LCV_Detalle();
            Assert.Equal("La excepcion de emisor/receptor no corresponde a ninguno de los códigos disponibles",
                Assert.Throws<Exception>(() => d.ExcepcionEmisorReceptor = "2").Message);
        }
    }
}
