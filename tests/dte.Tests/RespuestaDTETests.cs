/*
 * Tests how the SII response classes turn string input into stored values. Codes and descriptions
 * become integers, state glosas get the state's description as a prefix, null-like values become
 * DBNull, and out-of-range values throw exceptions with fixed messages. Each test sets properties
 * from strings, then checks what the getters return or which message Datos.Error captures. A glosa
 * setter needs its state property set first, so the order of assignments matters.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace dte.Tests
{
    public class RespuestaDTETests
    {
        [Fact]
        public void RespuestasDelSIINormalizanLoQueReciben()
        {
            // GlosaEstadoRecepcion is assigned after this initializer because its setter needs
            // EstadoRecepcionEnvio to be set already.
            var envio = new RespuestaDTE_RespuestaEnvios
            {
                NombreArchivo = "EnvioDTE.xml",
                FechaRecepcionEnvio = "2026-11-05T14:20:00",
                CodigoEnvio = "123456789012",
                IDEnvio = "Set Doc 1",
                RutEmisor = "76123456-7",
                RutReceptor = "60803000-K",
                EstadoRecepcionEnvio = "Envio recibido conforme",
                NumeroDocumentos = "1"
            };
            envio.GlosaEstadoRecepcion = "sin observaciones";
            var fila = new TablaDocumentosIncluidosEnvio { TipoDocumento = "33", Folio = "101", FechaDocumento = "2026-11-02", MontoTotal = "122550", EstadoDocumento = "DTERecibido" };
            fila.GlosaEstadoRecepcionDocumento = "ok";
            envio.RecepcionDTE = new List<TablaDocumentosIncluidosEnvio> { fila };

            Assert.Equal("2026-11-05T14:20:00", envio.FechaRecepcionEnvio);
            // The twelve-digit code 123456789012 is expected back as 3456789012, so only its last
            // ten digits are kept.
            Assert.Equal(3456789012L, envio.CodigoEnvio);
            // The spaces in the ID are expected to come back as hyphens.
            Assert.Equal("Set-Doc-1", envio.IDEnvio);
            // The description "Envio recibido conforme" is stored as state code 0.
            Assert.Equal(0, envio.EstadoRecepcionEnvio);
            // The glosa is stored as the state's description, then a period and a space, then the
            // text that was given.
            Assert.Equal("Envio recibido conforme. sin observaciones", envio.GlosaEstadoRecepcion);
            Assert.Equal(1, envio.NumeroDocumentos);
            // "DTERecibido" is a member name rather than a description, and it still resolves to
            // code 0; that state's description "DTE Recibido Ok" then prefixes the row's glosa.
            Assert.Equal(0, envio.RecepcionDTE[0].EstadoDocumento);
            Assert.Equal("DTE Recibido Ok. ok", envio.RecepcionDTE[0].GlosaEstadoRecepcionDocumento);

            var documento = new RespuestaDTE_RespuestaDocumentos
            {
                TipoDocumento = "Factura Electrónica",
                Folio = "101",
                FechaDocumento = "2026-11-02",
                MontoTotal = "122550",
                EstadoDTE = "DTE Rechazado",
                CodigoMotivoRechazoDiscrepancia = "2"
            };
            documento.GlosaEstadoDTE = "monto no corresponde";
            // The document type is given as a description and read back as 33, and "DTE Rechazado"
            // becomes state 2.
            Assert.Equal(33, documento.TipoDocumento);
            Assert.Equal(2, documento.EstadoDTE);
            Assert.Equal("DTE Rechazado. monto no corresponde", documento.GlosaEstadoDTE);
            // A property that was never assigned reads back as DBNull.Value rather than null.
            Assert.Equal(DBNull.Value, documento.CodigoEnvio);
        }

        [Theory]
        [InlineData(typeof(RespuestaDTE_RespuestaEnvios), "EstadoRecepcionEnvio")]
        [InlineData(typeof(RespuestaDTE_RespuestaDocumentos), "TipoDocumento")]
        [InlineData(typeof(RespuestaDTE_RespuestaDocumentos), "EstadoDTE")]
        [InlineData(typeof(TablaDocumentosIncluidosEnvio), "EstadoDocumento")]
        public void TiposYEstadosNulosSeGuardanComoDBNull(Type clase, string propiedad)
        {
            // For every listed property, a C# null, DBNull.Value and the literal string "null" are
            // each expected to be stored as DBNull.
            foreach (object valor in new object[] { null, DBNull.Value, "null" })
                Assert.Equal(DBNull.Value, Datos.AsignarYLeer(Activator.CreateInstance(clase), propiedad, valor));
        }

        [Fact]
        public void GlosaNecesitaElEstadoYNoRepiteSuDescripcion()
        {
            var envio = new RespuestaDTE_RespuestaEnvios();
            // Each of the three glosa setters throws while its state property is still unset.
            Assert.StartsWith("No se puede guardar la glosa de un estado de recepcion que no se ha especificado.", Datos.Error(() => envio.GlosaEstadoRecepcion = "x"));
            Assert.StartsWith("No se puede guardar la glosa", Datos.Error(() => new RespuestaDTE_RespuestaDocumentos().GlosaEstadoDTE = "x"));
            Assert.StartsWith("No se puede guardar la glosa", Datos.Error(() => new TablaDocumentosIncluidosEnvio().GlosaEstadoRecepcionDocumento = "x"));
            // Once a member name sets code 99, the given glosa is expected back unchanged instead
            // of with the description prefixed.
            envio.EstadoRecepcionEnvio = "EnvioRechazadoOtros";
            envio.GlosaEstadoRecepcion = "Envio rechazado por otro motivo: firma vencida";
            Assert.Equal(99, envio.EstadoRecepcionEnvio);
            Assert.Equal("Envio rechazado por otro motivo: firma vencida", envio.GlosaEstadoRecepcion);
        }

        [Fact]
        public void RecepcionDTEExigeLaTablaSiSeIndicoElNumeroDeDocumentos()
        {
            // With NumeroDocumentos unset, the table getter returns an empty list. Once a count is
            // given, reading the table without assigning rows throws.
            Assert.Empty(new RespuestaDTE_RespuestaEnvios().RecepcionDTE);
            var envio = new RespuestaDTE_RespuestaEnvios { NumeroDocumentos = "2" };
            Assert.Equal("Si ha especificado el numero de documentos, debe incluir esos documentos en la tabla.", Datos.Error(() => _ = envio.RecepcionDTE));
        }

        [Fact]
        public void ValoresRechazadosConSuMensaje()
        {
            var envio = new RespuestaDTE_RespuestaEnvios();
            // These values are rejected: state 5, the negative code -5, a 31-character digest, and
            // 10000 documents, which has five digits.
            Assert.Equal("El estado de recepcion del envio no corresponde a ninguno de los códigos disponibles", Datos.Error(() => envio.EstadoRecepcionEnvio = "5"));
            Assert.Equal("El código del envío debe ser numérico y entero.", Datos.Error(() => envio.CodigoEnvio = "-5"));
            Assert.Equal("El digest del envio no puede tener más de 30 carácteres", Datos.Error(() => envio.Digest = new string('a', 31)));
            Assert.Equal("La cantidad de documentos incluidos en el envio no puede tener más de 4 dígitos.", Datos.Error(() => envio.NumeroDocumentos = "10000"));
            // An empty digest is stored as DBNull rather than as an empty string.
            envio.Digest = "";
            Assert.Equal(DBNull.Value, envio.Digest);

            Assert.Equal("El tipo de documento no corresponde a ninguno de los códigos disponibles", Datos.Error(() => new RespuestaDTE_RespuestaDocumentos().TipoDocumento = "999"));
            // The row class accepts type 999, which the document class rejects, so the two classes
            // check types differently.
            Assert.Equal(999, new TablaDocumentosIncluidosEnvio { TipoDocumento = "999" }.TipoDocumento);
            Assert.Equal("El estado del documento no corresponde a ninguno de los códigos disponibles", Datos.Error(() => new TablaDocumentosIncluidosEnvio().EstadoDocumento = "5"));
        }
    }
}
