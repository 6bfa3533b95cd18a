/*
 * Checks that DTE_ReferenciaDocumento setters turn loose input into stored values and reject bad
 * input with exact messages. Text document names become codes, folios are trimmed, timestamps are
 * cut to dates, and long reasons are truncated. The constructor flag decides whether reading a
 * missing required value throws. Setters are reached through reflection in some tests, so
 * ErrorAlAsignar unwraps the TargetInvocationException to get the setter's own message.
 */
using Xunit;

namespace dte.Tests
{
    public class DTE_ReferenciaDocumentoTests
    {
        [Fact]
        public void ReferenciaNormalizaLoQueRecibe()
        {
            // Built with true, the verifying mode. "Factura Electrónica" reads back as "33", " 101
            // " as "101", "2026-11-02T08:00:00" as "2026-11-02", "Corrige montos" as 3, and a
            // 100-character reason as 90 characters. IndicadorGlobal is never assigned and reads
            // as "".
            var r = new DTE_ReferenciaDocumento(true)
            {
                NumeroLineaReferencia = "40",
                TipoDocumentoReferencia = "Factura Electrónica",
                FolioReferencia = " 101 ",
                FechaReferencia = "2026-11-02T08:00:00",
                CodigoReferencia = "Corrige montos",
                RazonReferencia = new string('r', 100)
            };
            Assert.Equal(40, r.NumeroLineaReferencia);
            Assert.Equal("33", r.TipoDocumentoReferencia);
            Assert.Equal("101", r.FolioReferencia);
            Assert.Equal("2026-11-02", r.FechaReferencia);
            Assert.Equal(3, r.CodigoReferencia);
            Assert.Equal(90, r.RazonReferencia.ToString().Length);
            Assert.Equal("", r.IndicadorGlobal);
        }

        /// <summary>
        /// Each row gives a property, a value passed as a string through reflection, and the exact
        /// message. Messages are compared verbatim, spelling included, so any change to the
        /// setter's text fails these rows.
        /// </summary>
        [Theory]
        [InlineData("NumeroLineaReferencia", "41", "El número de linea de la referencia debe ser numérico, entero y menor a 100")]
        [InlineData("TipoDocumentoReferencia", "ABCD", "El tipo de documento de referencia no puede tener más de 3 carácteres")]
        [InlineData("FolioReferencia", "1234567890123456789", "El folio de la referencia no puede tener más de 18 carácteres")]
        [InlineData("FechaReferencia", "", "La fecha del documento de refencia no puede estar vacía.")]
        [InlineData("FechaReferencia", "ayer", "La fecha del documento de refencia debe estar en formato Datetime")]
        [InlineData("CodigoReferencia", "4", "El código de referencia proporcionado no corresponde a ninguno de los códigos disponibles")]
        [InlineData("CodigoReferencia", "x", "El valor de El código de referencia proporcionado proporcionado no es numérico")]
        public void ValoresRechazadosConSuMensaje(string propiedad, string valor, string mensaje)
        {
            Assert.Equal(mensaje, Datos.ErrorAlAsignar(new DTE_ReferenciaDocumento(true), propiedad, valor));
        }

        /// <summary>
        /// Both null and the literal text "null" read back as an empty string, not DBNull.Value as
        /// in LCV_Detalle.
        /// </summary>
        [Theory]
        [InlineData("TipoDocumentoReferencia", null)]
        [InlineData("CodigoReferencia", null)]
        [InlineData("CodigoReferencia", "null")]
        public void VaciosSeGuardanVacios(string propiedad, object valor)
        {
            Assert.Equal("", Datos.AsignarYLeer(new DTE_ReferenciaDocumento(true), propiedad, valor));
        }

        /// <summary>
        /// With true, assigning "" throws. With false, the "" assignment is ignored and the earlier
        /// code 1 is kept.
        /// </summary>
        [Fact]
        public void CodigoReferenciaVacioLanzaSoloAlVerificarYSinVerificarConservaElAnterior()
        {
            Assert.Equal("El código de referencia no puede estar vacío.", Datos.ErrorAlAsignar(new DTE_ReferenciaDocumento(true), "CodigoReferencia", ""));
            var r = new DTE_ReferenciaDocumento(false) { CodigoReferencia = "1" };
            r.CodigoReferencia = "";
            Assert.Equal(1, r.CodigoReferencia);
        }

        /// <summary>
        /// Read month-first, "10-01-2016" would be October 1 under en-US. The result 2016-01-10
        /// shows the setter reads it day-first whatever the thread culture.
        /// </summary>
        [Fact]
        public void FechaSeLeeDiaPrimeroEnCulturaConMesPrimero()
        {
            Datos.EnCultura("en-US", () => Assert.Equal("2016-01-10", new DTE_ReferenciaDocumento(true) { FechaReferencia = "10-01-2016" }.FechaReferencia));
        }

        /// <summary>
        /// A three-letter value that matches no known document name is stored unchanged, within the
        /// 3-character limit.
        /// </summary>
        [Fact]
        public void TipoDocumentoDeTextoSeGuardaTalCual()
        {
            Assert.Equal("SET", new DTE_ReferenciaDocumento(true) { TipoDocumentoReferencia = "SET" }.TipoDocumentoReferencia);
        }

        /// <summary>
        /// An unset CodigoReferencia throws on read only in verifying mode and reads as ""
        /// otherwise. An unset FolioReferencia throws even when built with false.
        /// </summary>
        [Fact]
        public void CodigoReferenciaFaltanteLanzaSoloAlVerificar()
        {
            Assert.Equal("El código de referencia no puede estar vacío.", Datos.Error(() => _ = new DTE_ReferenciaDocumento(true).CodigoReferencia));
            Assert.Equal("", new DTE_ReferenciaDocumento(false).CodigoReferencia);
            Assert.Equal("El folio de la referencia no puede estar vacío.", Datos.Error(() => _ = new DTE_ReferenciaDocumento(false).FolioReferencia));
        }
    }
}
