/*
 * Builds an EnvioRecibos with two receipt details and the test certificate. It checks that each
 * receipt is signed alone and still verifies inside the envelope, and that the envelope carries
 * its own root signature. Reading the XML back must restore the header and each receipt's values.
 * Other tests cover empty contact data and a missing certificate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Xunit;

namespace dte.Tests
{
    public class EnvioRecibosTests
    {
        /// <summary>
        /// Recinto holds double quotes and an ampersand, so the read-back test shows these
        /// characters survive escaping and parsing unchanged.
        /// </summary>
        static DetalleRecibo Recibo(string folio) => new DetalleRecibo
        {
            IDRecibo = "R" + folio,
            TipoDocumento = "33",
            Folio = folio,
            FechaEmision = "2026-11-02",
            RutEmisor = "76123456-7",
            RutReceptor = "77654321-K",
            MontoTotal = "122550",
            Recinto = "Bodega \"Central\" & Oficina",
            RutFirma = "12345678-5",
            Declaracion = "El acuse de recibo que se declara en este acto acredita la recepción.",
            TimeStamp = "2026-11-06T08:30:00"
        };

        /// <summary>
        /// An empty contacto blanks the name, phone and mail together, which is what makes the
        /// envelope omit its contact elements.
        /// </summary>
        static EnvioRecibos NuevoEnvio(string contacto) => new EnvioRecibos
        {
            Certificado = Datos.Certificado(),
            IDEnvioRecibo = "SetRecibos 1",
            Caratula = new EnvioRecibos_Caratula
            {
                RutResponde = "77654321-K",
                RutRecibe = "76123456-7",
                NombreContacto = contacto,
                FonoContacto = contacto == "" ? "" : "+56 2 2345 6789",
                MailContacto = contacto == "" ? "" : "recepcion@elsur.cl",
                FechaFirma = "2026-11-06T09:00:00"
            },
            DetalleRecibos = new List<DetalleRecibo> { Recibo("101"), Recibo("102") }
        };

        [Fact]
        public void CrearConstruyeYFirmaCadaReciboYElEnvio()
        {
            var envio = NuevoEnvio("Juana Pérez");
            // crearEnvioRecibo returns the envelope document and also fills each detail's
            // ReciboXML and the envelope's EnvioReciboXML, checked at the end of this test.
            XmlDocument xml = envio.crearEnvioRecibo(envio);

            foreach (DetalleRecibo recibo in envio.DetalleRecibos)
            {
                XmlDocument solo = Datos.Cargar(recibo.ReciboXML);
                Assert.True(Datos.FirmaValida(solo, Datos.FirmaRaiz(solo), envio.Certificado));
            }
            var recibos = xml.GetElementsByTagName("Recibo").Cast<XmlElement>().ToList();
            Assert.Equal(2, recibos.Count);
            // Each Recibo's inner Signature is verified against the whole envelope document, so
            // embedding the receipts must not break their own signatures.
            Assert.All(recibos, r => Assert.True(Datos.FirmaValida(xml, r["Signature"], envio.Certificado)));
            Assert.True(Datos.FirmaValida(xml, Datos.FirmaRaiz(xml), envio.Certificado));
            Assert.Equal(xml.OuterXml, envio.EnvioReciboXML);
        }

        [Fact]
        public void LeerDevuelveCaratulaYValoresDeCadaRecibo()
        {
            var envio = NuevoEnvio("Juana Pérez");
            envio.crearEnvioRecibo(envio);

            // The ID was set as "SetRecibos 1" and comes back as "SetRecibos-1": the space is
            // replaced by a hyphen between creating and reading.
            EnvioRecibos leido = new EnvioRecibos().leerEnvioReciboXML(envio.EnvioReciboXML, false);

            Assert.Equal("SetRecibos-1", leido.IDEnvioRecibo);
            Assert.Equal("77654321-K", leido.Caratula.RutResponde);
            Assert.Equal("Juana Pérez", leido.Caratula.NombreContacto);
            Assert.Equal("recepcion@elsur.cl", leido.Caratula.MailContacto);
            Assert.Equal("2026-11-06T09:00:00", leido.Caratula.FechaFirma);
            Assert.Equal(new[] { "101", "102" }, leido.DetalleRecibos.Select(r => r.Folio));
            DetalleRecibo segundo = leido.DetalleRecibos[1];
            Assert.Equal("R102", segundo.IDRecibo);
            Assert.Equal("2026-11-02", segundo.FechaEmision);
            Assert.Equal("Bodega \"Central\" & Oficina", segundo.Recinto);
            Assert.Equal("2026-11-06T08:30:00", segundo.TimeStamp);
            // The read receipt's ReciboXML is identical to the one produced during creation.
            Assert.Equal(envio.DetalleRecibos[1].ReciboXML, segundo.ReciboXML);
        }

        [Fact]
        public void LeerSinDatosDeContactoLosDejaEnDBNull()
        {
            // With no contact data, NmbContacto never appears in the XML, and reading gives
            // DBNull.Value for all three contact fields rather than "".
            var envio = NuevoEnvio("");
            envio.crearEnvioRecibo(envio);
            Assert.DoesNotContain("NmbContacto", envio.EnvioReciboXML);

            EnvioRecibos leido = new EnvioRecibos().leerEnvioReciboXML(envio.EnvioReciboXML, false);

            Assert.Equal(DBNull.Value, leido.Caratula.NombreContacto);
            Assert.Equal(DBNull.Value, leido.Caratula.FonoContacto);
            Assert.Equal(DBNull.Value, leido.Caratula.MailContacto);
            Assert.Equal(2, leido.DetalleRecibos.Count);
        }

        [Fact]
        public void CrearSinCertificadoFallaConSuMensaje()
        {
            var envio = NuevoEnvio("Juana Pérez");
            // A null certificate makes crearEnvioRecibo throw a plain Exception with this message.
            envio.Certificado = null;
            var error = Assert.Throws<Exception>(() => envio.crearEnvioRecibo(envio));
            Assert.Equal("Debe incluir el certificado junto con el EnvioRecibos", error.Message);
        }
    }
}
