using Xunit;

namespace dte.Tests
{
    public class DTE_DescuentosRecargosTests
    {
        [Theory]
        [InlineData("%", "%")]
        [InlineData("$", "$")]
        [InlineData(Tipos.TipoValor.Porcentaje, "%")]
        [InlineData(Tipos.TipoValor.Peso, "$")]
        public void TipoValorGuardaElSimbolo(object valor, string simbolo)
        {
            var d = new DTE_DescuentosRecargos { TipoValor = valor };
            Assert.Equal(simbolo, d.TipoValor);
        }

        [Fact]
        public void DecimalesSeGuardanConPuntoEnCulturaConComa()
        {
            Datos.ConComa(() =>
            {
                var d = new DTE_DescuentosRecargos { Valor = "1500.25", ValorOtraMoneda = "12.3456" };
                Assert.Equal("1500.25", d.Valor);
                Assert.Equal("12.3456", d.ValorOtraMoneda);
            });
        }
    }
}
