using System;
using Xunit;

namespace dte.Tests
{
    public class DTE_EncabezadoDocumentoTests
    {
        static DTE_EncabezadoDocumento GuiaExportacion()
        {
            var e = new DTE_EncabezadoDocumento(true);
            e.TipoDTE = 52;
            e.TipoGuia = 8;
            return e;
        }

        [Theory]
        [InlineData("RazonSocialEmisor", 100)]
        [InlineData("GiroEmisor", 80)]
        public void TextoLargoSeCortaAlLimite(string propiedad, int limite)
        {
            var e = new DTE_EncabezadoDocumento(true);
            var p = typeof(DTE_EncabezadoDocumento).GetProperty(propiedad);
            p.SetValue(e, new string('x', 150));
            Assert.Equal(limite, p.GetValue(e).ToString().Length);
        }

        [Fact]
        public void GuiaDeExportacionPideTipoDeEmisorSoloMientrasFalta()
        {
            var e = GuiaExportacion();
            var error = Assert.Throws<Exception>(() => e.TipoEmisorTrasladoExcepcional);
            Assert.StartsWith("Debe seleccionar un tipo de emisor de traslado excepcional", error.Message);
            e.TipoEmisorTrasladoExcepcional = "1";
            Assert.Equal(1, e.TipoEmisorTrasladoExcepcional);
        }

        [Fact]
        public void ContribuyenteAutorizadoPideFolioYFechaSoloMientrasFaltan()
        {
            var e = GuiaExportacion();
            e.TipoEmisorTrasladoExcepcional = 4;
            Assert.StartsWith("Debe ingresar el folio de autorización", Assert.Throws<Exception>(() => e.FolioAutorizacion).Message);
            Assert.StartsWith("Debe ingresar el folio de autorización", Assert.Throws<Exception>(() => e.FechaFolioAutorizacion).Message);
            e.FolioAutorizacion = "123";
            e.FechaFolioAutorizacion = "2010-05-20";
            Assert.Equal(123, e.FolioAutorizacion);
            Assert.Equal("2010-05-20", e.FechaFolioAutorizacion);
        }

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
