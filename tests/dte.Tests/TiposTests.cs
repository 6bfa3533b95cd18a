/*
 * Tests the Tipos enum helpers: reading Description attributes, looking up a member from a
 * description or a member name, and mapping a crypto type to its signature algorithm name.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace dte.Tests
{
    public class TiposTests
    {
        [Fact]
        public void DescripcionesEnAmbosSentidosYAlgoritmoDeFirma()
        {
            Assert.Equal("Factura Electrónica", Tipos.TipoDTE.FacturaElectronica.GetDescription());
            Assert.Equal(Tipos.TipoDTE.FacturaElectronica, Tipos.GetValueFromDescription<Tipos.TipoDTE>("Factura Electrónica"));
            Assert.Equal("SHA1withRSA", Tipos.getAlgoritmoCripto(Tipos.TipoCripto.RSA));
            Assert.Equal("SHA1withDSA", Tipos.getAlgoritmoCripto(Tipos.TipoCripto.DSA));
        }

        [Fact]
        public void SinDescripcionSeBuscaPorNombre()
        {
            // A member without a Description, and a value outside the enum, both return null
            // rather than their name.
            Assert.Null(Tipos.TipoMoneda.EURO.GetDescription());
            Assert.Null(((Tipos.TipoDT)999).GetDescription());
            Assert.Equal(Tipos.TipoMoneda.EURO, Tipos.GetValueFromDescription<Tipos.TipoMoneda>("EURO"));
            Assert.Equal(Tipos.TipoDT.Factura, Tipos.GetValueFromDescription<Tipos.TipoDT>("Factura"));
        }

        [Fact]
        public void BusquedaSinCoincidenciaOTipoNoEnumLanza()
        {
            // Text that matches neither a description nor a name throws KeyNotFoundException. A
            // non-enum type argument throws InvalidOperationException, and an undefined crypto
            // value gives an empty string.
            Assert.Throws<KeyNotFoundException>(() => Tipos.GetValueFromDescription<Tipos.TipoDT>("FacturaElectronica"));
            Assert.Throws<InvalidOperationException>(() => Tipos.GetValueFromDescription<int>("1"));
            Assert.Equal("", Tipos.getAlgoritmoCripto((Tipos.TipoCripto)5));
        }
    }
}
