/*
 * Tests the DTE_DescuentosRecargos properties: how given values are normalized, which required
 * ones throw while unset, and the exact message for each rejected value. They also check that
 * optional empties read back as "" and that decimals keep a dot. Several checks assign by property
 * name through Datos helpers and compare the result with the expected text.
 */
using System;
using Xunit;

namespace dte.Tests
{
    public class DTE_DescuentosRecargosTests
    {
        [Fact]
        public void DescuentoORecargoNormalizaLoQueRecibe()
        {
            // All values are given as text. NumeroLinea "01" becomes the int 1, Glosa is trimmed,
            // and IndicadorExencion "Exento" is stored as the code "1".
            var d = new DTE_DescuentosRecargos { NumeroLinea = "01", TipoMovimiento = "Recargo", Glosa = "  Flete  ", TipoValor = "$", Valor = "1500", IndicadorExencion = "Exento" };
            Assert.Equal(1, d.NumeroLinea);
            Assert.Equal(Tipos.TipoDescuentoRecargo.Recargo, d.TipoMovimiento);
            Assert.Equal("Flete", d.Glosa);
            Assert.Equal("$", d.TipoValor);
            Assert.Equal("1500", d.Valor);
            Assert.Equal("1", d.IndicadorExencion);
            // ValorOtraMoneda was never set, yet it reads back as "" instead of throwing like the
            // required properties below.
            Assert.Equal("", d.ValorOtraMoneda);
        }

        [Fact]
        public void CamposObligatoriosLanzanMientrasFaltan()
        {
            var d = new DTE_DescuentosRecargos();
            // The getter, not the constructor, throws for a missing required value, so the error
            // appears only when the record is read.
            Assert.Equal("El número de línea no puede estar vacío.", Datos.Error(() => _ = d.NumeroLinea));
            Assert.Equal("El tipo de movimiento (descuento o recargo) no puede estar vacío.", Datos.Error(() => _ = d.TipoMovimiento));
            Assert.Equal("El tipo de valor no puede estar vacío.", Datos.Error(() => _ = d.TipoValor));
        }

        /// <summary>
        /// Limits by row: NumeroLinea below 100, Glosa up to 45 characters, Valor up to 16 integer
        /// and 2 decimal digits and not negative, ValorOtraMoneda up to 4 decimals. "9" is numeric
        /// but no exemption code, while "x" is not numeric, so each gets a different message.
        /// </summary>
        [Theory]
        [InlineData("NumeroLinea", "100", "El número de línea debe ser numérico, entero y menor a 100")]
        [InlineData("NumeroLinea", "", "El número de línea no puede estar vacío.")]
        [InlineData("TipoMovimiento", "X", "El tipo de movimiento no corresponde a ninguno de las opciones disponibles")]
        [InlineData("Glosa", "0123456789012345678901234567890123456789012345", "La glosa del tipo del descuento o recargo no puede tener más de 45 carácteres")]
        [InlineData("Valor", "12345678901234567", "El valor del descuento o recargo no puede tener más de 16 enteros.")]
        [InlineData("Valor", "1.234", "El valor del descuento o recargo no puede tener más de 2 decimales")]
        [InlineData("Valor", "-5", "El valor del descuento o recargo no puede ser menor que cero.")]
        [InlineData("Valor", "", "El valor del descuento o recargo no puede estar vacío.")]
        [InlineData("ValorOtraMoneda", "1.23456", "El valor en otra moneda no puede tener más de 4 decimales")]
        [InlineData("IndicadorExencion", "9", "El indicador de exención del descuento global no corresponde a ninguno de los códigos disponibles")]
        [InlineData("IndicadorExencion", "x", "El valor de El indicador de exención del descuento global proporcionado no es numérico")]
        public void ValoresRechazadosConSuMensaje(string propiedad, string valor, string mensaje)
        {
            Assert.Equal(mensaje, Datos.ErrorAlAsignar(new DTE_DescuentosRecargos(), propiedad, valor));
        }

        /// <summary>
        /// null, "" and "null" are the empty values Helper.EsValorVacio recognizes, and each is
        /// stored as "".
        /// </summary>
        [Theory]
        [InlineData("ValorOtraMoneda", null)]
        [InlineData("IndicadorExencion", null)]
        [InlineData("IndicadorExencion", "")]
        [InlineData("IndicadorExencion", "null")]
        public void OpcionalesVaciosSeGuardanVacios(string propiedad, object valor)
        {
            Assert.Equal("", Datos.AsignarYLeer(new DTE_DescuentosRecargos(), propiedad, valor));
        }

        /// <summary>
        /// Code "0" and the name "Ninguno" are also stored as "", so "no exemption" reads the same
        /// as "not set".
        /// </summary>
        [Theory]
        [InlineData("0")]
        [InlineData("Ninguno")]
        public void IndicadorExencionCeroSeGuardaVacio(string valor)
        {
            Assert.Equal("", new DTE_DescuentosRecargos { IndicadorExencion = valor }.IndicadorExencion);
        }

        /// <summary>
        /// TipoValor takes either the symbol or the Tipos.TipoValor member and, in each case here,
        /// stores the symbol.
        /// </summary>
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
