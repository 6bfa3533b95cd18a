using System;
using Xunit;

namespace dte.Tests
{
    public class LCVTests
    {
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

        [Fact]
        public void CodigoSucursalAceptaNueveDigitos()
        {
            var d = new LCV_Detalle { CodigoSucursal = "123456789" };
            Assert.Equal(123456789, d.CodigoSucursal);
            Assert.Equal("El código de la sucursal no puede tener más de 9 dígitos.",
                Assert.Throws<Exception>(() => d.CodigoSucursal = "1234567890").Message);
        }

        [Fact]
        public void ExcepcionEmisorReceptorDesconocidaNombraSuCampo()
        {
            var d = new LCV_Detalle();
            Assert.Equal("La excepcion de emisor/receptor no corresponde a ninguno de los códigos disponibles",
                Assert.Throws<Exception>(() => d.ExcepcionEmisorReceptor = "2").Message);
        }
    }
}
