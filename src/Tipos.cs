/*
 * Gathers the enumerations used for tax documents, books, currencies, units and key types, with
 * most members tagged by a Description attribute that holds a readable Spanish label. Where
 * members carry explicit numbers, the integer value is the code itself, so casting a member to int
 * yields the number to store or send. Members without explicit numbers take their value from their
 * position. GetDescription turns a member into its label, and GetValueFromDescription reverses
 * this by scanning the enum's fields, falling back to the member name when a member has no label.
 * getAlgoritmoCripto maps a key type to a signature algorithm name string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace dte
{
  /// <summary>
  /// Static, non-generic and top-level, which C# requires for GetDescription to work as an
  /// extension method on any enum value.
  /// </summary>
  public static class Tipos
  {
    /// <summary>
    /// Agrega is fixed at 1 and Elimina follows implicitly as 2. No member has the value 0, so
    /// default(Operacion) has no name and GetDescription returns null for it.
    /// </summary>
    public enum Operacion
    {
      [Description("Agrega")]
      Agrega = 1,
      [Description("Elimina")]
      Elimina
    }

    /// <summary>
    /// Neither member has an explicit value, so PalenaServidorProduccion is 0 and
    /// MaullinServidorCertificacion is 1; reordering them changes the meaning of any stored
    /// integer.
    /// </summary>
    public enum AmbienteSii
    {
      [Description("Servidor de producción palena")]
      PalenaServidorProduccion,

      [Description("Servidor de certificación y pruebas maullin")]
      MaullinServidorCertificacion
    }

    /// <summary>
    /// Each member's integer is its document type code, e.g. (int)TipoDT.Factura is 30 and
    /// (TipoDT)33 is FacturaElectronica. Members are not in numeric order, so new entries need
    /// explicit values rather than relying on position. The labels here are unique, which
    /// GetValueFromDescription depends on: with two equal labels it would return whichever was
    /// declared first.
    /// </summary>
    public enum TipoDT
    {
      /// <summary>
      /// Zero is also the default of an unset TipoDT field, so a zero read back maps to Ninguno
      /// rather than to an unnamed value.
      /// </summary>
      [Description("Ninguno")]
      Ninguno = 0,

      [Description("Factura")]
      Factura = 30,

      [Description("Factura de venta bienes y servicios no afectos o exentos de IVA")]
      FacturaExenta = 32,

      [Description("Boleta")]
      Boleta = 35,

      [Description("Boleta exenta")]
      BoletaExenta = 38,

      [Description("Factura de compra")]
      FacturaCompra = 45,

      [Description("Nota de débito")]
      NotaDebito = 55,

      [Description("Nota de crédito")]
      NotaCredito = 60,

      [Description("Liquidación")]
      Liquidacion = 103,

      [Description("Liquidación Factura")]
      LiquidacionFactura = 40,

      [Description("Liquidación-Factura Electrónica")]
      LiquidacionFacturaElectronica = 43,

      [Description("Factura Electrónica")]
      FacturaElectronica = 33,

      [Description("Factura No Afecta o Exenta Electrónica")]
      FacturaExentaElectronica = 34,

      [Description("Boleta Electrónica")]
      BoletaElectronica = 39,

      [Description("Boleta Exenta Electrónica")]
      BoletaExentaElectronica = 41,

      [Description("Factura de Compra Electrónica")]
      FacturaCompraElectronica = 46,

      [Description("Comprobante de pago electrónico")]
      ComprobantePagoElectronico = 48,

      [Description("Nota de Débito Electrónica")]
      NotaDebitoElectronica = 56,

      [Description("Nota de Crédito Electrónica")]
      NotaCreditoElectronica = 61,

      [Description("Guía de Despacho")]
      GuiaDespacho = 50,

      [Description("Guía de Despacho Electrónica")]
      GuiaDespachoElectronica = 52,

      [Description("Factura de Exportación")]
      FacturaExportacion = 101,

      [Description("Factura de venta exenta a zona franca primaria")]
      FacturaExentaZonaFranca = 102,

      [Description("Nota de débito de exportación")]
      NotaDebitoExportacion = 104,

      [Description("Boleta liquidación")]
      BoletaLiquidacion = 105,

      [Description("Nota de Crédito de exportación")]
      NotaCreditoExportacion = 106,

      [Description("Solicitud Registro de Factura")]
      SolicitudRegistroFactura = 108,

      [Description("Factura a turista")]
      FacturaTurista = 109,

      [Description("Factura de Exportación Electrónica")]
      FacturaExportacionElectronica = 110,

      [Description("Nota de Débito de Exportación Electrónica")]
      NotaDebitoExportacionElectronica = 111,

      [Description("Nota de Crédito de Exportación Electrónica")]
      NotaCreditoExportacionElectronica = 112,

      [Description("Orden de Compra")]
      OrdenCompra = 801,

      [Description("Nota de pedido")]
      NotaPedido = 802,

      [Description("Contrato")]
      Contrato = 803,

      [Description("Resolución")]
      Resolucion = 804,

      [Description("Proceso ChileCompra")]
      ProcesoChileCompra = 805,

      [Description("Ficha ChileCompra")]
      FichaChileCompra = 806,

      [Description("DUS")]
      DUS = 807,

      [Description("B/L (Conocimiento de embarque)")]
      BL = 808,

      [Description("AWB (Air Will Bill)")]
      AWB = 809,

      [Description("MIC/DTA")]
      MICDTA = 810,

      [Description("Carta de Porte")]
      CartaPorte = 811,

      [Description("Resolución del SNA donde califica Servicios de Exportación")]
      ResolucionSNA = 812,

      [Description("Pasaporte")]
      Pasaporte = 813,

      [Description("Certificado de Depósito Bolsa Prod. Chile")]
      CertificadoDeposito = 814,

      [Description("Vale de Prenda Bolsa Prod. Chile")]
      ValePrendaBolsa = 815,

      [Description("Factura de ventas a empresas del territorio preferencial")]
      FacturaVentaTerritorioPreferencial = 901,

      [Description("Conocimiento de Embarque (Marítimo o aéreo)")]
      ConocimientoEmbarqueLCV = 902,

      [Description("Documento único de Salida (DUS)")]
      DUS_LCV = 903,

      [Description("Resumen ventas de nacionales pasajes sin Factura")]
      ResumenPasajesSinFacturaNacional = 919,

      [Description("Otros registros no documentados Aumenta débito")]
      OtrosRegistrosAumentaDebito = 920,

      [Description("Otros registros. Disminuye débito.")]
      OtrosRegistrosDisminuyeDebito = 922,

      [Description("Resumen ventas de internacionales pasajes sin Factura")]
      ResumenPasajesSinFacturaInternacional = 924
    }

    /// <summary>
    /// A subset of TipoDT that shares the same integers, so converting through int keeps the code:
    /// (TipoDT)(int)TipoDTE.FacturaElectronica is TipoDT.FacturaElectronica, both 33. Converting by
    /// name or label does not work the same way: TipoDTE.FacturaExportacion is 110, while
    /// TipoDT.FacturaExportacion is 101, and several labels are worded differently from their
    /// TipoDT counterparts.
    /// </summary>
    public enum TipoDTE
    {
      [Description("Factura Electrónica")]
      FacturaElectronica = 33,

      [Description("Factura Exenta Electrónica")]
      FacturaExentaElectronica = 34,

      [Description("Liquidación Factura Electrónica")]
      LiquidacionFacturaElectronica = 43,

      [Description("Factura Compra Electrónica")]
      FacturaCompraElectronica = 46,

      [Description("Comprobante de pago electrónico")]
      ComprobantePagoElectronico = 48,

      [Description("Guía Despacho Electrónica")]
      GuiaDespachoElectronica = 52,

      [Description("Nota Débito Electrónica")]
      NotaDebitoElectronica = 56,

      [Description("Nota Crédito Electrónica")]
      NotaCreditoElectronica = 61,

      [Description("Factura Electrónica de Exportación")]
      FacturaExportacion = 110,

      [Description("Nota de Débito Electrónica de Exportación")]
      NotaDebitoExportacion = 111,

      [Description("Nota de Crédito Electrónica de Exportación")]
      NotaCreditoExportacion = 112,
    }

    /// <summary>
    /// No explicit values after DTE, so LibroCompraVenta is 1 and LibroGuias is 2 by position.
    /// </summary>
    public enum TipoDocumentoEnvioSII
    {
      [Description("Documento Tributario Electrónico")]
      DTE = 0,

      [Description("Libro de compra o venta")]
      LibroCompraVenta,

      [Description("Libro de Guias de despacho")]
      LibroGuias
    }

    /// <summary>
    /// No Description attributes here, so GetDescription returns null for both members, and
    /// GetValueFromDescription finds them only by the exact names "No" and "Si".
    /// </summary>
    public enum IndicadorSINO
    {
      No = 0,
      Si
    }

    /// <summary>
    /// Members run from 1 to 4 in order, then Otros jumps to 9; a member inserted before Otros
    /// would take 5 and leave Otros unchanged.
    /// </summary>
    public enum CodigoIVANoRecuperable
    {
      [Description("Compras destinadas a IVA a generar operaciones no gravadas o exentas.")]
      Compras_para_operaciones_exentas = 1,

      [Description("Facturas de proveedores registradas fuera de plazo.")]
      Facturas_proveedores_registradas_fuera_plazo,

      [Description("Gastos rechazados")]
      Gastos_rechazados,

      [Description("Entregas gratuitas (premios, bonificaciones, etc.) recibidas.")]
      Entregas_gratuitas,

      [Description("Otros")]
      Otros = 9
    }

    public enum CodigoReferencia
    {
      [Description("Anula Documento de Referencia")]
      AnulaDocumentoReferencia = 1,

      [Description("Corrige Texto Documento de Referencia")]
      CorrigeTextoDocumentoReferencia = 2,

      [Description("Corrige montos")]
      CorrigeMontos = 3
    }

    /// <summary>
    /// Zero is the default, so an unset EstadoDTE field reads as DTEAceptadoOk.
    /// </summary>
    public enum EstadoDTE
    {
      [Description("DTE Aceptado Ok")]
      DTEAceptadoOk = 0,
      [Description("DTE Aceptado con discrepancia")]
      DTEAceptadoDiscrepancia = 1,
      [Description("DTE Rechazado")]
      DTERechazado = 2
    }

    /// <summary>
    /// Every value is explicit, with a jump from 4 to 99 for the catch-all, so reordering the lines
    /// does not change any code.
    /// </summary>
    public enum EstadoRecepcionDocumento
    {
      [Description("DTE Recibido Ok")]
      DTERecibido = 0,
      [Description("DTE No recibido por error de firma")]
      DTENoRecibidoErrorFirma = 1,
      [Description("DTE No recibido por error en el rut del emisor")]
      DTENoRecibidoErrorRutEmisor = 2,
      [Description("DTE No recibido por error en el rut del receptor")]
      DTENoRecibidoErrorRutReceptor = 3,
      [Description("DTE No recibido por estar repetido")]
      DTENoRecibidoDTERepetido = 4,
      [Description("DTE No recibido por otros motivos")]
      DTENoRecibidoOtros = 99
    }

    /// <summary>
    /// Values 0 to 3 are consecutive, then the rejection codes jump to 90, 91 and 99; each is
    /// explicit, so line order does not matter.
    /// </summary>
    public enum EstadoRecepcionEnvio
    {
      [Description("Envio recibido conforme")]
      EnvioRecibido = 0,
      [Description("Envio rechazado por error de schema")]
      EnvioRechazadoSchema = 1,
      [Description("Envio rechazado por error de firma")]
      EnvioRechazadoFirma = 2,
      [Description("Envio rechazado por RUT receptor no corresponde")]
      EnvioRechazadoRutNoCorresponde = 3,
      [Description("Envio rechazado por archivo repetido")]
      EnvioRechazadoArchivoRepetido = 90,
      [Description("Envio rechazado por archivo ilegible")]
      EnvioRechazadoArchivoIlegible = 91,
      [Description("Envio rechazado por otro motivo")]
      EnvioRechazadoOtros = 99
    }

    public enum FolioAnulado
    {
      [Description("No Anulado")]
      NoAnulado = 0,
      [Description("Anulado")]
      Anulado = 1
    }

    /// <summary>
    /// Unlike FolioAnulado, this starts at 1 and has no zero member, so default(FolioAnuladoGD) is
    /// 0, which has no name, and GetDescription returns null for it.
    /// </summary>
    public enum FolioAnuladoGD
    {
      [Description("Si el documento ha sido anulado previo a su envío al SII")]
      FOLIO_ANULADO = 1,

      [Description("Si el documento ha sido anulado posterior a su envío al SII")]
      ANULACION_POSTERIOR = 2,

      [Description("Si los productos han sido recibidos parcialmente (no se deben modificar los montos)")]
      RECEPCION_PARCIAL = 3
    }

    /// <summary>
    /// Ninguno = 0 makes an unset field read as no payment form rather than as Contado.
    /// </summary>
    public enum FormaPago
    {
      [Description("Ninguno")]
      Ninguno = 0,
      [Description("Contado")]
      Contado = 1,
      [Description("Crédito")]
      Credito = 2,
      [Description("Sin Costo (Gratuita)")]
      SinCostoGratuita = 3
    }

    /// <summary>
    /// Unlabelled like IndicadorSINO, so text lookups must use the names NoRetenedor (0) or
    /// Retenedor (1).
    /// </summary>
    public enum IndicadorAgenteRetendor
    {
      NoRetenedor = 0,
      Retenedor
    }

    /// <summary>
    /// Only Ninguno is explicit; Exento through NoFacturableNegativo take 1 to 6 by position, so
    /// their order fixes their codes.
    /// </summary>
    public enum IndicadorExencion
    {
      [Description("Ninguno")]
      Ninguno = 0,
      [Description("No afecto o exento de IVA (No se usa si todo el doc es exento)")]
      Exento,
      [Description("Producto o servicio no es facturable")]
      NoFacturable,
      [Description("Garantía de depósito por envases (Cervezas, Jugos, Aguas Minerales, Bebidas Analcohólicas u otros autorizados por Resolución especial)")]
      GarantiaDeposito,
      [Description("Ítem No Venta. (Para facturas y guías de despacho (ésta última con Indicador Tipo de Traslado de Bienes igual a 1) y este ítem no será facturado.)")]
      NoVenta,
      [Description("Ítem a rebajar. Para guías de despacho NO VENTA que rebajan guía anterior. En el área de referencias se debe indicar la guía anterior.")]
      ARebajar,
      [Description("Producto o servicio no facturable negativo (excepto en liquidaciones-factura)")]
      NoFacturableNegativo
    }

    public enum IndicadorMontosBrutos
    {
      [Description("No")]
      No = 0,

      [Description("Monto Bruto")]
      MontoBruto = 1
    }

    /// <summary>
    /// Only the first member is explicit; the rest follow by position, ending with
    /// FacturaTransporte at 5.
    /// </summary>
    public enum IndicadorServicio
    {
      [Description("Factura de servicios periódicos domiciliarios")]
      FacturaServiciosPeriodicosDomiciliarios = 1,

      [Description("Factura de otros servicios periódicos")]
      FacturaOtrosServiciosPeriodicos,

      [Description("Factura de Servicios. (en caso de Factura de Exportación: Servicios calificados como tal por Aduana)")]
      FacturaServicios,

      [Description("Servicios de Hotelería (Facturas Exportacion)")]
      FacturaHoteleria,

      [Description("Servicio de Transporte Terrestre Internacional (Facturas Exportacion)")]
      FacturaTransporte
    }

    public enum TipoDescuentoRecargo
    {
      [Description("Descuento")]
      Descuento = 0,

      [Description("Recargo")]
      Recargo = 1
    }

    /// <summary>
    /// Prestacion_servicio is 0 and Despacho_acuenta_receptor is 1; the last two follow implicitly
    /// as 2 and 3.
    /// </summary>
    public enum TipoDespacho
    {
      [Description("Prestación de Servicios, no incluye bienes")]
      Prestacion_servicio = 0,

      [Description("Despacho por cuenta del receptor del documento (cliente o vendedor en caso de Facturas de compra.)")]
      Despacho_acuenta_receptor = 1,

      [Description("Despacho por cuenta del emisor a instalaciones del cliente")]
      Despacho_acuenta_emisor_instalaciones_cliente,

      [Description("Despacho por cuenta del emisor a otras instalaciones (Ejemplo: entrega en Obra)")]
      Despacho_acuenta_emisor_otras_instalaciones
    }

    /// <summary>
    /// No explicit values at all: Ninguno is 0 and Contribuyente_autorizado is 4.
    /// </summary>
    public enum TipoEmisorTrasladoExcepcional
    {
      [Description("Ninguno")]
      Ninguno,

      [Description("Exportador")]
      Exportador,

      [Description("Agente de Aduana (En la devolución de mercaderías de Aduanas).")]
      Agente_de_aduana,

      [Description("Vendedor (Entre otros, se refiere a aquel Productor que vende mercadería con entrega en Zona Primaria).")]
      Vendedor,

      [Description("Contribuyente autorizado expresamente por el SII.")]
      Contribuyente_autorizado
    }

    /// <summary>
    /// Plain names without labels, so text lookups must match the uppercase names exactly, e.g.
    /// "TOTAL" gives 2.
    /// </summary>
    public enum TipoEnvio
    {
      PARCIAL = 0,
      FINAL = 1,
      TOTAL = 2,
      AJUSTE = 3,
      ESPECIAL = 4
    }

    /// <summary>
    /// Same names and numbers as TipoEnvio minus ESPECIAL, so a TipoEnvio cast through int to
    /// TipoEnvioLGD is named only for 0 to 3; the value 4 becomes an unnamed TipoEnvioLGD.
    /// </summary>
    public enum TipoEnvioLGD
    {
      PARCIAL = 0,
      FINAL = 1,
      TOTAL = 2,
      AJUSTE = 3
    }

    /// <summary>
    /// Member names contain accented letters, which C# identifiers allow; values run from 1 to 9 by
    /// position, starting at Operación_constituye_venta.
    /// </summary>
    public enum TipoGuia
    {
      [Description("Operación constituye venta")]
      Operación_constituye_venta = 1,

      [Description("Ventas por efectuar")]
      Ventas_por_efectuar,

      [Description("Consignaciones")]
      Consignaciones,

      [Description("Entrega gratuita")]
      Entrega_gratuita,

      [Description("Traslados internos")]
      Traslados_internos,

      [Description("Otros traslados no venta")]
      Otros_traslados_no_venta,

      [Description("Guía de devolución")]
      Guía_de_devolución,

      [Description("Traslado para exportación. (no venta)")]
      Traslado_para_exportación_no_venta,

      [Description("Venta para exportación")]
      Venta_para_exportación
    }

    public enum TipoImpresionGuia
    {
      Normal = 0,
      Ticket = 1
    }


    /// <summary>
    /// Both values are explicit; 0 has no member, so default(TipoImpuesto) is unnamed.
    /// </summary>
    public enum TipoImpuesto
    {
      [Description("IVA")]
      IVA = 1,

      [Description("Ley 18.211. Se usa para documentos de Zona Franca. Tipo de Documento 108 (SRF)")]
      LEY18211 = 2
    }

    /// <summary>
    /// Implicit numbering restarts after each explicit value: IVAMargenComercializacion is 14 and
    /// the next five take 15 to 19, then ImpuestoAdicionalProductosArt37 restarts at 23 and the run
    /// reaches IVARetenidoConstruccion at 41. Inserting a member inside either run shifts every
    /// later member of that run, so new entries belong after an explicit value or need one of their
    /// own.
    /// </summary>
    public enum TipoImpuestoRetencionAdicional
    {
      [Description("IVA Margen Comercializacion (Factura Venta del Contribuyente) [F29 - C039]")]
      IVAMargenComercializacion = 14,

      [Description("IVA Retenido Total (Factura Compra del Contribuyente) [F29 - C039]")]
      IVARetenidoTotal,

      [Description("IVA Retenido Parcial (Factura Compra del Contribuyente) [F29]")]
      IVARetenidoParcial,

      [Description("IVA Anticipado Faenamiento Carne [F29 - C042]")]
      IVAAnticipado,

      [Description("IVA Anticipado Carne [F29 - C042]")]
      IVAAnticipadoCarne,

      [Description("IVA Anticipado Harina [F29 - C042]")]
      IVAAnticipadoHarina,

      [Description("Impuesto Adicional Productos Art. 37 a) b) c)  Oro, Joyas, Pieles [F29 - C113]")]
      ImpuestoAdicionalProductosArt37 = 23,

      [Description("Impuesto Art. 42 a) Licores, Pisco, Destilados [F29 - C148]")]
      ImpuestoArt42a,

      [Description("Impuesto Art. 42 c) Vinos")]
      ImpuestoArt42cVinos,

      [Description("Impuesto Art. 42 c) Cervezas y Bebidas Alcoholicas [F29 - C150]")]
      ImpuestoArt42cCervezas,

      [Description("Impuesto Art. 42 d) y e) Bebidas Analcoholicas y Minerales [F29 - C146]")]
      ImpuestoArt42de,

      [Description("Impuesto Especifico Diesel [F29 - C127]")]
      ImpuestoEspecificoDiesel,

      [Description("Recuperación Impuesto Específico Resultante al diesel Transportistas")]
      RecuperacionImpuestoEspecificoDieselTransportista,

      [Description("IVA Retenido Legumbres")]
      IVARetenidoLegumbres,

      [Description("IVA Retenido Silvestres")]
      IVARetenidoSilvestres,

      [Description("IVA Retenido Ganado")]
      IVARetenidoGanado,

      [Description("IVA Retenido Madera")]
      IVARetenidoMadera,

      [Description("IVA Retenido Trigo")]
      IVARetenidoTrigo,

      [Description("Impuesto Especifico Gasolina")]
      ImpuestoEspecificoGasolina,

      [Description("IVA Retenido Arroz")]
      IVARetenidoArroz,

      [Description("IVA Retenido Hidrobiologicas")]
      IVARetenidoHidrobiologicas,

      [Description("IVA Retenido Chatarra")]
      IVARetenidoChatarra,

      [Description("IVA Retenido PPA")]
      IVARetenidoPPA,

      [Description("IVA Retenido Opcional")]
      IVARetenidoOpcional,

      [Description("IVA Retenido Construccion")]
      IVARetenidoConstruccion,

      /// <summary>
      /// Every value from here on is explicit, which leaves 42 and 43 without a member.
      /// </summary>
      [Description("Impuesto Adicional Productos Art. 37 e) h) i) l)  1ra Venta (Alfombras, C. Rodantes, Caviar, Armas) [F29 - C113]")]
      ImpuestoAdicionalProductosArt37ehil = 44,

      [Description("Impuesto Adicional Productos Art. 37 j)  1ra Venta (Pirotecnia) [F29 - C113]")]
      ImpuestoAdicionalProductosArt37j = 45,

      [Description("IVA Retenido Cartones")]
      IVARetenidoCartones = 47,

      [Description("IVA Retenido Frambuesas y Pasas")]
      IVARetenidoFrambuesasPasas = 48,

      [Description("Factura de Compra sin retención")]
      FacturaCompraSinRetencion = 49,

      [Description("IVA de margen de comercialización de instrumentos de prepago")]
      IVAMargenComercializacionPrepago = 50,

      [Description("Impuesto gas natural comprimido")]
      ImpuestoGasNaturalComprimido = 51,

      [Description("Impuesto gas licuado de petróleo")]
      ImpuestoGasLicuadoPetroleo = 52,

      [Description("Impuesto Retenido Suplementeros")]
      ImpuestoRetenidoSuplementeros = 53,

      [Description("Impuesto Retenido Factura de Inicio")]
      ImpuestoRetenidoFacturaInicio = 60,

      [Description("Impuesto Art. 42 a) Bebidas Azucaradas")]
      ImpuestoArt42aBebidasAzucaradas = 271
    }

    /// <summary>
    /// TipoLibroGD repeats the first two names and numbers, so the two convert through int only for
    /// MENSUAL and ESPECIAL.
    /// </summary>
    public enum TipoLibro
    {
      MENSUAL = 0,
      ESPECIAL = 1,
      RECTIFICA = 2
    }

    public enum TipoLibroGD
    {
      MENSUAL = 0,
      ESPECIAL = 1
    }

    /// <summary>
    /// Only Ninguno and BOLIVAR are explicit; the rest count up by position in alphabetical order,
    /// so DOLAR_USA is 15, EURO is 18 and YEN ends at 40. Adding a currency anywhere but the end
    /// renumbers every member after it.
    /// </summary>
    public enum TipoMoneda
    {
      Ninguno = 0,
      BOLIVAR = 1,
      BOLIVIANO,
      CHELIN,
      /// <summary>
      /// Labels appear only on multi-word names, replacing the underscore with a space. A labelled
      /// member is found only by its label, so "DOLAR USA" returns DOLAR_USA while "DOLAR_USA"
      /// throws; unlabelled members such as EURO are found by their name.
      /// </summary>
      [Description("CORONA DIN")]
      CORONA_DIN,
      [Description("CORONA NOR")]
      CORONA_NOR,
      [Description("CORONA SC")]
      CORONA_SC,
      [Description("CRUZEIRO REAL")]
      CRUZEIRO_REAL,
      DIRHAM,
      [Description("DOLAR AUST")]
      DOLAR_AUST,
      [Description("DOLAR CAN")]
      DOLAR_CAN,
      [Description("DOLAR HK")]
      DOLAR_HK,
      [Description("DOLAR NZ")]
      DOLAR_NZ,
      [Description("DOLAR SIN")]
      DOLAR_SIN,
      [Description("DOLAR TAI")]
      DOLAR_TAI,
      [Description("DOLAR USA")]
      DOLAR_USA,
      DRACMA,
      ESCUDO,
      EURO,
      FLORIN,
      [Description("FRANCO BEL")]
      FRANCO_BEL,
      [Description("FRANCO FR")]
      FRANCO_FR,
      [Description("FRANCO SZ")]
      FRANCO_SZ,
      GUARANI,
      [Description("LIBRA EST")]
      LIBRA_EST,
      LIRA,
      [Description("MARCO AL")]
      MARCO_AL,
      [Description("MARCO FIN")]
      MARCO_FIN,
      [Description("NUEVO SOL")]
      NUEVO_SOL,
      [Description("OTRAS MONEDAS")]
      OTRAS_MONEDAS,
      PESETA,
      PESO,
      [Description("PESO CL")]
      PESO_CL,
      [Description("PESO COL")]
      PESO_COL,
      [Description("PESO MEX")]
      PESO_MEX,
      [Description("PESO URUG")]
      PESO_URUG,
      RAND,
      RENMINBI,
      RUPIA,
      SUCRE,
      YEN
    }

    /// <summary>
    /// COMPRA is 0, so an unset field reads as a purchase.
    /// </summary>
    public enum TipoOperacion
    {
      COMPRA = 0,
      VENTA,
    }

    public enum TipoTransaccionVenta
    {
      [Description("Ventas del Giro")]
      Ventas_Giro = 1,

      [Description("Venta Activo Fijo")]
      Venta_Activo_Fijo,

      [Description("Venta Bien Raíz")]
      Venta_Bien_Raiz,

    }
    /// <summary>
    /// Porcentaje is 0 and Peso is 1 by position.
    /// </summary>
    public enum TipoValor
    {
      [Description("Porcentaje")]
      Porcentaje,

      [Description("Peso")]
      Peso

    }

    /// <summary>
    /// RSA is 0 and DSA is 1, and getAlgoritmoCripto has a case for each.
    /// </summary>
    public enum TipoCripto
    {
      RSA,
      DSA
    }

    /// <summary>
    /// All values are positional, from SUM at 0 to Hora at 25, so member order fixes the integers.
    /// Names are short forms and the labels hold the long text, e.g.
    /// UnidadMedida.KN.GetDescription() gives "Kilos Neto".
    /// </summary>
    public enum UnidadMedida
    {

      [Description("Sin Unidad Medida")]
      SUM,
      [Description("Tonelada Métrica Bruta")]
      TMB,
      [Description("Quintal Metrico Bruto")]
      QMB,
      [Description("Métrica Kilo Watt Hora")]
      MKWH,
      [Description("Tonelada Métrica Neta")]
      TMN,
      [Description("Quintal Métrico Neto")]
      QMN,
      [Description("Kilos Neto")]
      KN,
      [Description("Gramos Neto")]
      GN,
      [Description("HectoLitro")]
      HL,
      [Description("Litros")]
      LT,
      [Description("Unidades")]
      U,
      [Description("Docenas")]
      DOC,
      [Description("Centena")]
      U_JGO,
      [Description("Pies Cuadrados")]
      P2,
      [Description("Metros")]
      MT,
      [Description("Metros Cuadrados")]
      MT2,
      [Description("Metros Cúbicos")]
      MCUB,
      [Description("Par")]
      PAR,
      [Description("Kilos Netos de Fino Contenido")]
      KNFC,
      [Description("Carton de 10 cajetillas de 20 cigarrillos")]
      CARTON,
      [Description("Kilowatts Hora")]
      KWH,
      [Description("Kilogramo Legal")]
      KL,
      [Description("Gramo Legal")]
      GL,
      [Description("Barriles")]
      BAR,
      [Description("Metros Cuadrados de 1mm de espesor")]
      M2_1MM,
      [Description("Hora")]
      Hora
    }

    /// <summary>
    /// Maps a key type to an algorithm name that joins the SHA1 digest with the key type.
    /// </summary>
    public static string getAlgoritmoCripto(TipoCripto tipo)
    {
      // Because r starts empty, a value outside the two cases, such as (TipoCripto)5, falls
      // through the switch and returns that initial value instead of throwing.
      string r = "";
      switch (tipo)
      {
        case TipoCripto.RSA:
          r = "SHA1withRSA";
          break;

        case TipoCripto.DSA:
          r = "SHA1withDSA";
          break;
      }
      return r;
    }

    /// <summary>
    /// Extension method callable on any enum member, e.g. TipoDT.Boleta.GetDescription() gives
    /// "Boleta". It returns null in two cases: the value matches no declared member, or the member
    /// has no Description attribute.
    /// </summary>
    public static string GetDescription(this Enum value)
    {
      // The value arrives boxed as System.Enum, so GetType yields the concrete enum type whose
      // fields carry the attributes; a null argument fails at this call.
      Type type = value.GetType();
      // GetName returns null for a value that matches no member, such as (TipoDT)999, which skips
      // straight to the final return null.
      string name = Enum.GetName(type, value);

      if (name != null)
      {
        // Each enum member is a public static field of the same name, and that field is where the
        // attribute is declared.
        FieldInfo field = type.GetField(name);

        if (field != null)
        {
          // The as-cast yields null when the attribute is absent, e.g. for IndicadorSINO.Si.
          DescriptionAttribute attr = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
          if (attr != null)
          {
            return attr.Description;
          }
        }
      }

      // Reached both for unnamed values and for unlabelled members, so callers that display the
      // text must handle null.
      return null;
    }

    /// <summary>
    /// The reverse of GetDescription: it returns the member whose label equals descripcion, or, for
    /// a member with no label, whose name equals it. For labelled members of an enum whose labels
    /// are unique, text returned by GetDescription leads back here to the same member.
    /// </summary>
    public static T GetValueFromDescription<T>(string descripcion)
    {
      Type type = typeof(T);

      // T has no enum constraint, so a non-enum type such as int is rejected at run time with
      // InvalidOperationException.
      if (!type.IsEnum) throw new InvalidOperationException();

      // GetFields() returns the public fields: every member, and also the instance field value__,
      // which has no Description and so matches only the text "value__".
      foreach (var field in type.GetFields())
      {
        DescriptionAttribute attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
        if (attribute != null)
        {
          // String == compares ordinally, so case and accents must match: "Boleta Electrónica"
          // gives BoletaElectronica (39), while "boleta electronica" matches nothing. A labelled
          // member is never matched by its name.
          if (attribute.Description == descripcion)
            return (T)field.GetValue(null);
        }
        else
        {
          // The fallback for unlabelled members, e.g. "Si" with IndicadorSINO gives Si (1).
          if (field.Name == descripcion)
            return (T)field.GetValue(null);
        }
      }

      // Reached when no field matched; the message names the enum type but not the text that was
      // searched for.
      throw new KeyNotFoundException("No se encuentra un ítem que contenga la descripción proporcionada (" + typeof(T).ToString() + ")");
    }
  }
}
