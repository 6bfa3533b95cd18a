/*
 * Holds and validates the header of an electronic tax document: issuer, receiver, transport,
 * export data and totals. Each field is kept as an object that stays null until assigned. Setters
 * normalize their input and throw an Exception with a Spanish message when a length, sign or code
 * rule is broken. Normalizing means turning enum descriptions or names into numeric codes,
 * removing separators from RUT values, writing dates as yyyy-MM-dd and using '.' as the decimal
 * mark. Getters throw for required fields that were never set, or return string.Empty for optional
 * ones. Many rules read TipoDTE, and some read TipoGuia and TipoEmisorTrasladoExcepcional, so
 * TipoDTE has to be assigned before those members are used.
 */
using System;
using System.Collections.Generic;

namespace dte{
    /// <summary>
    /// Filled one property at a time. Most setters write their backing field only after every check
    /// passes, so a rejected assignment keeps the earlier value. TipoGuia,
    /// TipoEmisorTrasladoExcepcional and the address, comuna and activity setters are different:
    /// they store string.Empty before a check that may throw. A failed assignment to them therefore
    /// still leaves the field empty.
    /// </summary>
    public class DTE_EncabezadoDocumento
    {
        /// <summary>
        /// Plain string property with no checks; it accepts null and no other member reads it.
        /// </summary>
        public string DTEid { get; set; }
        /// <summary>
        /// Decides whether several getters and setters treat a missing value as an error. The
        /// constructor always overwrites this initializer.
        /// </summary>
        private bool verificarValoresVacios = true;
        /// <summary>
        /// Backing fields for the object-typed properties. null means never assigned, which is what
        /// the getters test before throwing or defaulting. After a successful set a field holds a
        /// boxed int or long, a string, or string.Empty for an explicitly empty value.
        /// </summary>
        private object _CiudadEmisor, _ComunaEmisor, _DireccionEmisor, _CodigoSucursalSII, _CodigoActividadEconomica, _GiroEmisor, _RazonSocialEmisor, _RazonSocialReceptor, _GiroReceptor, _DireccionReceptor, _ComunaReceptor, _CiudadReceptor, _MontoNeto, _TasaIVA, _Folio, _IVA, _MontoExento, _MontoTotal, _TipoEmisorTrasladoExcepcional, _FolioAutorizacion, _FechaFolioAutorizacion, _Fecha, _RutEmisor, _IndicadorNoRebaja, _RutMandante, _RutReceptor, _Patente, _RutChofer, _NombreChofer, _DireccionDestino, _ComunaDestino, _CiudadDestino, _CodigoModalidadVenta, _ClausulaVentaExportacion, _TotalClausulaVentaExportacion, _CodigoViaTransporte, _CodigoPuertoEmbarque, _CodigoPuertoDesembarque, _Tara, _CodigoUnidadMedidaTara, _TotalPesoBruto, _CodigoUnidadPesoBruto, _TotalPesoNeto, _CodigoUnidadPesoNeto, _TotalBultos, _MontoBaseFaenamientoCarne, _MontoBaseMargenesComercializacion, _IVAPropio, _IVATercero, _IVANoRetenido, _ValorNetoComisionesOtrosCargos, _ValorExentoComisionesOtrosCargos, _IVAComisionesOtrosCargos, _MontoNOFacturable, _TipoCambio, _MontoNetoOtraMoneda, _MontoExentoOtraMoneda, _MontoBaseFaenamientoCarneOtraMoneda, 
                            _MontoBaseMargenesComercialesOtraMoneda, _IVAOtraMoneda, _IVANoRetenidoOtraMoneda, _MontoTotalOtraMoneda, _TimeStamp, _TipoDTE, _TipoGuia, _TipoDespacho, _IndicadorServicio, _IndicadorMontosBrutos, _FormaPago;
        /// <summary>
        /// Both lists stay null until assigned, so their getters return null for a header that
        /// never received a table.
        /// </summary>
        private List<DTE_TablaImpuestosAdicionalesRetenciones> _TablaImpuestosAdicORetenciones, _TablaImpuestosAdicORetencionesOtraMoneda;
        /// <summary>
        /// Follows the same convention as the other backing fields: null until set, string.Empty
        /// for empty input, otherwise a boxed int.
        /// </summary>
        private object _TipoTransaccionVenta;

        /// <summary>
        /// Read once when the object is built. The decimal setters swap '.' for this separator
        /// before splitting and parsing, then swap it back to '.' before storing, so the stored
        /// text uses a point whatever the separator is.
        /// </summary>
        private string separador = Helper.Separador;

        /// <summary>
        /// The flag can only be given here; no member changes it afterwards.
        /// </summary>
        public DTE_EncabezadoDocumento(bool verificarValoresVacios)
        {
            this.verificarValoresVacios = verificarValoresVacios;
        }

        public object TipoDTE
        {
            // Required value. Every getter and setter that casts TipoDTE to int reads this getter,
            // so they all raise this same message until a type is assigned.
            get
            {
                if (_TipoDTE == null)
                    throw new Exception("El tipo de documento electrónico no puede estar vacío.");
                else
                    return _TipoDTE;
            }
            set
            {
                #region verifica que el valor este dentro del enum
                // Tries to map a description text to an enum member. Any exception from the lookup
                // is swallowed, and value keeps what the caller passed.
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.TipoDTE>(value.ToString());
                }
                catch { }
                // Enum.IsDefined checks member names for a string and numeric values for a boxed
                // enum or int. A member name or a lookup result takes this branch; plain numeric
                // text takes the else branch.
                if (Enum.IsDefined(typeof(Tipos.TipoDTE), value))
                {
                    // Text that is a member name is parsed into the enum. A value already of the
                    // enum type skips the parse.
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.TipoDTE), value.ToString());

                    // Leaves value as the decimal text of the member's numeric code, ready for
                    // int.Parse below.
                    value = ((int)((Tipos.TipoDTE)value)).ToString();
                }
                else
                {
                    int entero;
                    // For numeric text, casting to the enum and calling ToString gives the member
                    // name when the number is defined and the bare digits when it is not. Only a
                    // name passes IsDefined, so an undefined number throws here with the code
                    // message.
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.TipoDTE), ((Tipos.TipoDTE)entero).ToString()))
                            throw new Exception("El tipo de documento electrónico no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El tipo de documento electrónico proporcionado no es numérico");
                }
                #endregion
                // The parsed code must fit in three characters. int.Parse drops leading zeros, so
                // zero-padded text is judged by the length of the number, not of the input.
                int maximo = 3;

                if (value == null)
                    _TipoDTE = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoDTE = string.Empty;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new Exception("El tipo de documento electrónico no puede estar vacío.");
                    try
                    {
                        // Any exception in this block, the digit-count one included, is replaced
                        // by the generic message in the catch.
                        int tipodte = int.Parse(value.ToString());
                        if (tipodte.ToString().Length > maximo)
                            throw new Exception("El tipo de documento electrónico no puede tener más de " + maximo.ToString() + " dígitos.");

                        // Stored as a boxed int so the (int) casts that other members apply to
                        // TipoDTE unbox directly. A string stored here would make those casts
                        // throw InvalidCastException.
                        _TipoDTE = tipodte;
                    }
                    catch
                    {
                        throw new Exception("El tipo de documento electrónico debe ser numérico, entero y menor a 32000" );
                    }
                }
            }
        }
        public object Folio
        {
            get
            {
                if (_Folio == null)
                    throw new Exception("El folio del documento no puede estar vacío.");
                else
                    return _Folio;
            }
            set
            {
                // Ten characters is also the length of int.MaxValue. Larger numbers already fail
                // int.TryParse below and get the numeric message instead of the length one.
                int maximo = 10;
                if (value.ToString().Equals(""))
                    throw new Exception("El folio del documento no puede estar vacío.");

                int folio = 0;

                // Parses with the current culture's integer rules, so text with a decimal point or
                // letters fails. Example: "00125" parses to 125 and is stored as the int 125, with
                // the padding gone.
                if (!int.TryParse(value.ToString(), out folio))
                    throw new Exception("El folio del documento debe ser numérico, entero y menor a 10 dígitos.");

                // Zero is accepted; only negative numbers are refused.
                if (folio < 0)
                    throw new Exception("El folio del documento no debe ser menor que cero.");

                if (folio.ToString().Length > maximo)
                    throw new Exception("El folio del documento no puede tener más de " + maximo.ToString() + " dígitos.");

                _Folio = folio;
            }
        }
        public object Fecha
        {
            get
            {
                if (_Fecha == null)
                    throw new Exception("La fecha del documento no puede estar vacía.");
                else
                    return _Fecha;
            }
            set
            {
                // DateTime.Parse follows the current culture, so ambiguous day and month text
                // depends on the machine's regional settings. Any failure, including a null value,
                // ends in the catch's message.
                try
                {
                    DateTime date = DateTime.Parse(value.ToString());
                    // Only the date is kept, as yyyy-MM-dd text; any time of day in the input is
                    // discarded.
                    _Fecha = date.ToString("yyyy-MM-dd");
                }
                catch
                {
                    throw new Exception("La fecha debe estar en formato DateTime");
                }                
            }
        }
        public object IndicadorNoRebaja
        {
            // Optional value: while unset it reads as string.Empty, and the read does not write
            // the field.
            get
            {
                if (_IndicadorNoRebaja == null)
                    return string.Empty;
                else
                    return _IndicadorNoRebaja;
            }
            set
            {
                // Writing string.Empty first means a failed first assignment leaves the field
                // empty rather than null. The getter shows both states the same way.
                if (_IndicadorNoRebaja == null)
                    _IndicadorNoRebaja = string.Empty;

                try
                {
                    // Any integer that int.Parse accepts is stored, with no digit or range limit
                    // and no enum check.
                    _IndicadorNoRebaja = int.Parse(value.ToString());
                }
                catch
                {
                    throw new Exception("El formato de el indicador de no rebaja de notas de credito es incorrecto.");
                }
            }
        }
        public object TipoDespacho
        {
            get
            {
                // The getter writes string.Empty into the field, so after one read the field is no
                // longer null.
                if (_TipoDespacho == null)
                    _TipoDespacho = string.Empty;

                return _TipoDespacho;
            }
            set
            {
                int maximo = 1;
                #region Condiciones por default
                // null, the text "null" and empty text all store string.Empty. Clearing this
                // optional field is allowed, and the enum lookup below is skipped for these
                // values.
                if (value == null)
                    _TipoDespacho = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoDespacho = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TipoDespacho = string.Empty;
                else
                {
                    #endregion
                    #region verifica que el valor este dentro del enum
                    // Same mapping as in TipoDTE: descriptions and member names become the
                    // member's numeric code as text, and numeric text is kept only if it is a
                    // defined code.
                    try
                    {
                        value = Tipos.GetValueFromDescription<Tipos.TipoDespacho>(value.ToString());
                    }
                    catch { }
                    if (Enum.IsDefined(typeof(Tipos.TipoDespacho), value))
                    {
                        if (value is string)
                            value = Enum.Parse(typeof(Tipos.TipoDespacho), value.ToString());

                        value = ((int)((Tipos.TipoDespacho)value)).ToString();
                    }
                    else
                    {
                        int entero;
                        if (int.TryParse(value.ToString(), out entero))
                        {
                            if (!Enum.IsDefined(typeof(Tipos.TipoDespacho), ((Tipos.TipoDespacho)entero).ToString()))
                                throw new Exception("El tipo de despacho no corresponde a ninguno de los códigos disponibles");
                        }
                        else
                            throw new Exception("El valor de El tipo de despacho proporcionado no es numérico");
                    }
                    #endregion

                    try
                    {
                        // Parsed as short and then held to one character, so only codes 0 to 9
                        // survive. A negative value fails because its minus sign makes it two
                        // characters long.
                        int tipodespacho = short.Parse(value.ToString());
                        if (tipodespacho.ToString().Length > maximo)
                            throw new Exception("El tipo de despacho no puede tener más de " + maximo.ToString() + " dígitos.");

                        // Stored as a boxed int even though it was parsed through short.
                        _TipoDespacho = tipodespacho;
                    }
                    catch
                    {
                        throw new Exception("El tipo de despacho debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object TipoGuia
        {
            // While unset, this reads TipoDTE, which throws if that is also unset. For
            // Tipos.TipoDTE.GuiaDespachoElectronica it throws whatever verificarValoresVacios
            // says; for other types it stores string.Empty and returns it.
            get
            {
                if (_TipoGuia == null)
                {
                    if ((int)TipoDTE == (int)Tipos.TipoDTE.GuiaDespachoElectronica)
                        throw new Exception("El tipo de indicador de traslado de bienes no puede estar vacío.");

                    _TipoGuia = string.Empty;
                }

                return _TipoGuia;
            }
            set
            {
                int maximo = 1;
                #region verifica que el valor este dentro del enum
                try
                {
                    // A failed description lookup is ignored, as in the other enum setters.
                    value = Tipos.GetValueFromDescription<Tipos.TipoGuia>(value.ToString());
                }
                catch { }
                // Null, "null" and empty values skip this block and reach the branches below.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.TipoGuia), value))
                {
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.TipoGuia), value.ToString());

                    value = ((int)((Tipos.TipoGuia)value)).ToString();
                }
                else
                {
                    int entero;
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.TipoGuia), ((Tipos.TipoGuia)entero).ToString()))
                            throw new Exception("El tipo de indicador de traslado de bienes no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El tipo de indicador de traslado de bienes proporcionado no es numérico");
                }
                #endregion

                // Empty input reaches these branches directly, because the enum check above was
                // skipped for it.
                if (value == null)
                    _TipoGuia = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoGuia = string.Empty;
                else
                if (value.ToString().Equals(""))
                {
                    // The field is emptied before the check below. Even when that check throws,
                    // later reads of TipoGuia return string.Empty instead of raising the getter's
                    // error.
                    _TipoGuia = string.Empty;
                    // Empty is an error only when the document type is the dispatch guide and
                    // empty checks are on. This reads TipoDTE, so the type must already be set.
                    if ((int)TipoDTE == (int)Tipos.TipoDTE.GuiaDespachoElectronica)
                        if (verificarValoresVacios)
                            throw new Exception("El tipo de guía no puede estar vacío.");
                }
                else
                {
                    try
                    {
                        int tipoguia =  Int16.Parse(value.ToString());//Con Int16 se permiten negativos  
                        // Any result of two or more characters, a minus sign included, fails this
                        // check. The catch then reports the generic message.
                        if (tipoguia.ToString().Length > maximo)
                            throw new Exception("El tipo de guía no puede tener más de " + maximo.ToString() + " dígitos.");

                        _TipoGuia = tipoguia;
                    }
                    catch
                    {
                        throw new Exception("El tipo de guía debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        /// <summary>
        /// Enum property with no validation; until assigned it holds the enum's zero value.
        /// </summary>
        public Tipos.TipoImpresionGuia TipoImpresion { get; set; }
        public object IndicadorServicio
        {
            get
            {
                // Optional value: the first read stores string.Empty, so the field is no longer
                // null afterwards.
                if (_IndicadorServicio == null)
                    _IndicadorServicio = string.Empty;

                return _IndicadorServicio;
            }
            set
            {
                int maximo = 1;
                #region verifica que el valor este dentro del enum
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.IndicadorServicio>(value.ToString());
                }
                catch { }
                // The else below belongs to the inner Enum.IsDefined test, not to the emptiness
                // test. Empty input therefore skips both branches.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.IndicadorServicio), value))
                {
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.IndicadorServicio), value.ToString());

                    value = ((int)((Tipos.IndicadorServicio)value)).ToString();
                }
                else
                {
                    int entero;
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.IndicadorServicio), ((Tipos.IndicadorServicio)entero).ToString()))
                            throw new Exception("El indicador de servicio no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El indicador de servicio proporcionado no es numérico");
                }
                #endregion

                if (value == null)
                    _IndicadorServicio = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IndicadorServicio = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IndicadorServicio = string.Empty;
                else
                {
                    try
                    {
                        // Parsed as short and held to one character, so only single-digit
                        // non-negative codes are stored. Every exception here becomes the generic
                        // message.
                        int indicadorservicio = short.Parse(value.ToString());
                        if (indicadorservicio.ToString().Length > maximo)
                            throw new Exception("El indicador de servicio no puede tener más de " + maximo.ToString() + " dígitos.");

                        _IndicadorServicio = indicadorservicio;
                    }
                    catch
                    {
                        throw new Exception("El indicador de servicio debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object IndicadorMontosBrutos
        {
            get
            {
                // While unset, this reads as the code of Tipos.IndicadorMontosBrutos.No, stored as
                // an int, rather than as string.Empty.
                if (_IndicadorMontosBrutos == null)
                    _IndicadorMontosBrutos = (int)Tipos.IndicadorMontosBrutos.No;

                return _IndicadorMontosBrutos;
            }
            set
            {
                int maximo = 1;
                #region verifica que el valor este dentro del enum
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.IndicadorMontosBrutos>(value.ToString());
                }
                catch { }
                // Non-empty input that is neither a defined name nor numeric text throws here,
                // before any of the branches below.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.IndicadorMontosBrutos), value))
                {
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.IndicadorMontosBrutos), value.ToString());

                    value = ((int)((Tipos.IndicadorMontosBrutos)value)).ToString();
                }
                else
                {
                    int entero;
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.IndicadorMontosBrutos), ((Tipos.IndicadorMontosBrutos)entero).ToString()))
                            throw new Exception("El indicador de montos brutos no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El indicador de montos brutos proporcionado no es numérico");
                }
                #endregion

                // null and "null" store string.Empty, while empty text stores the No code.
                // Clearing the field with null therefore makes the getter return string.Empty, not
                // the No default.
                if (value == null)
                    _IndicadorMontosBrutos = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IndicadorMontosBrutos = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IndicadorMontosBrutos = (int)Tipos.IndicadorMontosBrutos.No;
                else
                {
                    try
                    {
                        int indicadormontosbruto = short.Parse(value.ToString());
                        // This negative-value message never reaches the caller as written: the
                        // catch replaces it, like every other exception in the block.
                        if (indicadormontosbruto < 0)
                            throw new Exception("El indicador de montos brutos no debe ser menor que cero.");
                        if (indicadormontosbruto.ToString().Length > maximo)
                            throw new Exception("El indicador de montos brutos no puede tener más de " + maximo.ToString() + " dígitos.");

                        _IndicadorMontosBrutos = indicadormontosbruto;
                    }
                    catch
                    {
                        throw new Exception("El indicador de montos brutos debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object FormaPago
        {
            get
            {
                // Optional value: an unset payment form reads as string.Empty, which is also
                // stored.
                if (_FormaPago == null)
                    _FormaPago = string.Empty;

                return _FormaPago;
            }
            set
            {
                int maximo = 1;
                #region verifica que el valor este dentro del enum
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.FormaPago>(value.ToString());
                }
                catch { }
                // As in the other enum setters, a description or member name is turned into the
                // member's numeric code as text before the parse below.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.FormaPago), value))
                {
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.FormaPago), value.ToString());

                    value = ((int)((Tipos.FormaPago)value)).ToString();
                }
                else
                {
                    int entero;
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.FormaPago), ((Tipos.FormaPago)entero).ToString()))
                            throw new Exception("La forma de pago no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de La forma de pago proporcionado no es numérico");
                }
                #endregion

                if (value == null)
                    _FormaPago = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _FormaPago = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _FormaPago = string.Empty;
                else
                {
                    try
                    {
                        // Only single-digit codes fit; the enum check above has already ensured
                        // the text is a defined code.
                        int formapago = short.Parse(value.ToString());
                        if (formapago.ToString().Length > maximo)
                            throw new Exception("La forma de pago no puede tener más de " + maximo.ToString() + " dígitos.");

                        _FormaPago = formapago;
                    }
                    catch
                    {
                        throw new Exception("La forma de pago debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        /// <summary>
        /// Optional value: unset reads as string.Empty.
        /// </summary>
        public object TipoTransaccionVenta
        {
            get
            {
                if (_TipoTransaccionVenta == null)
                    _TipoTransaccionVenta = string.Empty;

                return _TipoTransaccionVenta;
            }
            set
            {
                // Empty values are settled before any enum lookup. Unlike the sibling enum
                // setters, the lookup sits inside the outer try.
                int maximo = 1;
                if (value == null)
                    _TipoTransaccionVenta = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoTransaccionVenta = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TipoTransaccionVenta = string.Empty;
                else
                {
                    try
                    {
                        #region verifica que el valor este dentro del enum
                        try
                        {
                            value = Tipos.GetValueFromDescription<Tipos.TipoTransaccionVenta>(value.ToString());
                        }
                        catch { }
                        // Because this check is inside the outer try, its messages about unknown
                        // codes or non-numeric text are replaced by the generic catch message.
                        if (Enum.IsDefined(typeof(Tipos.TipoTransaccionVenta), value))
                        {
                            if (value is string)
                                value = Enum.Parse(typeof(Tipos.TipoTransaccionVenta), value.ToString());

                            value = ((int)((Tipos.TipoTransaccionVenta)value)).ToString();
                        }
                        else
                        {
                            int entero;
                            if (int.TryParse(value.ToString(), out entero))
                            {
                                if (!Enum.IsDefined(typeof(Tipos.TipoTransaccionVenta), ((Tipos.TipoTransaccionVenta)entero).ToString()))
                                    throw new Exception("El tipo de venta no corresponde a ninguno de los códigos disponibles");
                            }
                            else
                                throw new Exception("El valor de El tipo venta proporcionado no es numérico");
                        }
                        #endregion

                        // Parsed as short and held to one character, so a valid code is a single
                        // digit from 0 to 9.
                        int tipotransaccionventa = short.Parse(value.ToString());
                        if (tipotransaccionventa.ToString().Length > maximo)
                            throw new Exception("El tipo de venta no puede tener más de " + maximo.ToString() + " dígitos.");

                        _TipoTransaccionVenta = tipotransaccionventa;
                    }
                    catch
                    {
                        throw new Exception("El tipo de venta debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object RutEmisor
        {
            get
            {
                // Required value: an unset issuer RUT throws on every read.
                if (_RutEmisor == null)
                    throw new Exception("El rut del emisor no puede estar vacío.");
                else
                    return _RutEmisor;
            }
            set
            {
                int maximo = 10;
                // Dots and commas are removed before any check, so a RUT written with thousands
                // separators is measured without them. The hyphen and check character stay and
                // count toward the ten-character limit.
                value = value.ToString().Replace(".","").Replace(",","");

                if (value == null)
                    _RutEmisor = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _RutEmisor = string.Empty;
                else
                {
                    if (value.ToString().Equals(""))
                        throw new Exception("El rut del emisor no puede estar vacío.");
                    if (value.ToString().Length > maximo)
                        throw new Exception("El rut del emisor no puede tener más de " + maximo.ToString() + " dígitos.");

                    // Stored as the stripped string without trimming, so surrounding spaces count
                    // toward the length and stay in the value.
                    _RutEmisor = value;
                }
            }
        }
        public object RazonSocialEmisor
        {
            get
            {
                // Required value: an unset issuer name throws on every read.
                if (_RazonSocialEmisor == null)
                    throw new Exception("La razón social del emisor no puede estar vacía.");
                else
                    return _RazonSocialEmisor;
            }
            set
            {
                int maximo = 100;
                // Equals compares the object itself, so only an actual empty string is refused.
                // Text made only of spaces passes here and is stored as string.Empty after Trim.
                if (value.Equals(""))
                    throw new Exception("La razón social del emisor no puede estar vacía.");
                // Longer text is cut to 100 characters and then trimmed, so the stored value is
                // never longer than 100 and can be shorter. Example: with 103 characters, the last
                // 3 are dropped, then any spaces left at the cut.
                if (value.ToString().Length > maximo)
                    _RazonSocialEmisor = value.ToString().Substring(0, maximo).Trim();
                else
                    _RazonSocialEmisor = value.ToString().Trim();
            }
        }
        public object GiroEmisor
        {
            get
            {
                if (_GiroEmisor == null)
                    throw new Exception("El giro del emisor no puede estar vacío.");
                else
                    return _GiroEmisor;
            }
            set
            {
                int maximo = 80;
                if (value.Equals(""))
                    throw new Exception("El giro del emisor no puede estar vacío.");
                // Same cut-then-trim rule as the company name, with an 80-character limit.
                if (value.ToString().Length > maximo)
                    _GiroEmisor = value.ToString().Substring(0, maximo).Trim();
                else
                    _GiroEmisor = value.ToString().Trim();
            }
        }
        public object CodigoActividadEconomica
        {
            get
            {
                // Required value: an unset activity code throws on every read.
                if (_CodigoActividadEconomica == null)
                    throw new Exception("El código de actividad economica no puede estar vacío");
                else
                    return _CodigoActividadEconomica;
            }
            set
            {
                // The parsed number may have up to six digits, and zero is accepted. The negative
                // and length messages thrown inside the try are replaced by the generic numeric
                // message in the catch.
                int maximo = 6;
                if (value.ToString().Equals(""))
                    throw new Exception("El código de actividad economica no puede estar vacío.");
                try
                {
                    int actividad = int.Parse(value.ToString());
                    if (actividad < 0)
                        throw new Exception("El código de actividad economica no debe ser menor que cero.");
                    if (actividad.ToString().Length > maximo)
                        throw new Exception("El código de actividad economica no puede tener más de " + maximo.ToString() + " dígitos.");

                    _CodigoActividadEconomica = actividad;
                }
                catch
                {
                    throw new Exception("El código de actividad economica debe ser numérico, entero.");
                }
            }
        }
        /// <summary>
        /// While unset, the getter throws when empty checks are on and the guide type is 8 or 9.
        /// Reading it unset also reads TipoGuia, and through it TipoDTE.
        /// </summary>
        public object TipoEmisorTrasladoExcepcional
        {
            get
            {
                // The ToString comparison stops an unset guide type (string.Empty) from reaching the
                // (int) cast.
                if (verificarValoresVacios && _TipoEmisorTrasladoExcepcional == null && TipoGuia.ToString() != string.Empty)
                    if ((int)TipoGuia == (int)Tipos.TipoGuia.Traslado_para_exportación_no_venta || (int)TipoGuia == (int)Tipos.TipoGuia.Venta_para_exportación)
                        throw new Exception("Debe seleccionar un tipo de emisor de traslado excepcional para guias de exportación.");
                // Once string.Empty is stored, later reads skip the export-guide check above,
                // because the field is no longer null.
                if (_TipoEmisorTrasladoExcepcional == null)
                    _TipoEmisorTrasladoExcepcional = string.Empty;

                return _TipoEmisorTrasladoExcepcional;
            }
            set
            {
                // The enum check below maps descriptions and names to the numeric code, and
                // refuses undefined numbers.
                int maximo = 1;

                #region verifica que el valor este dentro del enum
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.TipoEmisorTrasladoExcepcional>(value.ToString());
                }
                catch { }
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.TipoEmisorTrasladoExcepcional), value))
                {
                    if (value is string)
                        value = Enum.Parse(typeof(Tipos.TipoEmisorTrasladoExcepcional), value.ToString());

                    value = ((int)((Tipos.TipoEmisorTrasladoExcepcional)value)).ToString();
                }
                else
                {
                    int entero;
                    if (int.TryParse(value.ToString(), out entero))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.TipoEmisorTrasladoExcepcional), ((Tipos.TipoEmisorTrasladoExcepcional)entero).ToString()))
                            throw new Exception("El tipo de emisor de traslado excepcional no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El tipo de emisor de traslado excepcional proporcionado no es numérico");
                }
                #endregion

                // null and "null" clear the field without any check. Only empty text runs the
                // export-guide rule below.
                if (value == null)
                    _TipoEmisorTrasladoExcepcional = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoEmisorTrasladoExcepcional = string.Empty;
                else
                if (value.ToString().Equals(""))
                {
                    // The field is cleared before the rule is tested. After a throw here, the
                    // getter returns string.Empty instead of raising its own error.
                    _TipoEmisorTrasladoExcepcional = string.Empty;
                    if (verificarValoresVacios && TipoGuia.ToString() != string.Empty)
                        if ((int)TipoGuia == (int)Tipos.TipoGuia.Traslado_para_exportación_no_venta || (int)TipoGuia == (int)Tipos.TipoGuia.Venta_para_exportación)
                            throw new Exception("El tipo de emisor de traslado excepcional no puede estar vacío.");
                }
                else
                {
                    try
                    {
                        // Only single-digit codes fit, and the enum check above has already
                        // ensured the text is a defined code.
                        int tipoemisortraslado = short.Parse(value.ToString());
                        if (tipoemisortraslado.ToString().Length > maximo)
                            throw new Exception("El tipo de emisor de traslado excepcional no puede tener más de " + maximo.ToString() + " dígitos.");

                        _TipoEmisorTrasladoExcepcional = tipoemisortraslado;
                    }
                    catch
                    {
                        throw new Exception("El tipo de emisor de traslado excepcional debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        /// <summary>
        /// While no folio is set, the getter throws when the exceptional-transfer issuer type is 4.
        /// </summary>
        public object FolioAutorizacion
        {
            get
            {
                // This reads TipoEmisorTrasladoExcepcional, whose own getter may throw first for
                // an export guide with no issuer type. Unlike that check, this one runs whatever
                // verificarValoresVacios says.
                if (_FolioAutorizacion == null && TipoEmisorTrasladoExcepcional.ToString() != string.Empty)
                    if ((int)TipoEmisorTrasladoExcepcional == (int)Tipos.TipoEmisorTrasladoExcepcional.Contribuyente_autorizado)
                        throw new Exception("Debe ingresar el folio de autorización del SII cuando el tipo de emisor de traslado excepcional es \"Contribuyente autorizado\"");
                // A read that passes the check stores string.Empty. The rule then no longer fires,
                // even if the issuer type changes later.
                if (_FolioAutorizacion == null)
                    _FolioAutorizacion = string.Empty;

                return _FolioAutorizacion;
            }
            set
            {
                // null, empty and non-numeric text all end in the catch. This setter cannot clear
                // the field once it holds a number.
                try
                {
                    int folioautorizacion = int.Parse(value.ToString());
                    // At most five characters, a minus sign included: 99999 passes, while 100000
                    // fails and its length message is replaced by the catch's.
                    int maximo = 5;
                    if (folioautorizacion.ToString().Length > maximo)
                        throw new Exception("El folio de autorización no puede tener más de " + maximo + " digitos");

                    _FolioAutorizacion = folioautorizacion;
                }
                catch
                {
                    throw new Exception("El folio de autorización debe ser numerico");
                }
            }
        }
        public object FechaFolioAutorizacion
        {
            get
            {
                // Throws with the same text as FolioAutorizacion's getter, so a missing
                // authorization date is reported as a missing folio.
                if (_FechaFolioAutorizacion == null && TipoEmisorTrasladoExcepcional.ToString() != string.Empty)
                    if ((int)TipoEmisorTrasladoExcepcional == (int)Tipos.TipoEmisorTrasladoExcepcional.Contribuyente_autorizado)
                        throw new Exception("Debe ingresar el folio de autorización del SII cuando el tipo de emisor de traslado excepcional es \"Contribuyente autorizado\"");
                if (_FechaFolioAutorizacion == null)
                    _FechaFolioAutorizacion = string.Empty;

                return _FechaFolioAutorizacion;
            }
            set
            {
                try
                {
                    // Parsed with the current culture. Only the date part is compared with the
                    // bounds and stored, as yyyy-MM-dd text.
                    DateTime f = DateTime.Parse(value.ToString());
                    DateTime min = new DateTime(2003, 4, 1);
                    DateTime max = new DateTime(2050, 12, 31);
                    // Both end days are accepted. The range message is replaced by the catch's
                    // type message.
                    if (f.Date >= min && f.Date <= max)
                        _FechaFolioAutorizacion = f.ToString("yyyy-MM-dd");
                    else
                        throw new Exception("La fecha debe estar entre 01-04-2003 y 31-12-2050");
                }
                catch
                {
                    throw new Exception("La fecha del folio de autorización debe de tipo DateTime");
                }
            }
        }
        public object CodigoSucursalSII
        {
            get
            {
                // Optional value: unset reads as string.Empty.
                if (_CodigoSucursalSII == null)
                    _CodigoSucursalSII = string.Empty;

                return _CodigoSucursalSII;
            }
            set
            {
                // Nine digits at most and strictly positive. Zero and negatives are refused, and
                // ten-digit numbers that still fit in int, such as 1000000000, fail the length
                // check.
                int maximo = 9;

                try
                {
                    int codigosucursal = int.Parse(value.ToString());

                    // The messages thrown here and below are replaced by the generic catch
                    // message, so the caller cannot tell which rule failed.
                    if (codigosucursal <= 0)
                        throw new Exception("El código de la sucursal SII no debe ser menor o igual a cero.");
                    if (codigosucursal.ToString().Length > maximo)
                        throw new Exception("El código de la sucursal SII no puede tener más de " + maximo.ToString() + " dígitos.");

                    _CodigoSucursalSII = codigosucursal;
                }
                catch
                {
                    throw new Exception("El código de la sucursal SII debe ser numérico, entero.");
                }
            }
        }
        public object DireccionEmisor
        {
            get
            {
                // With empty checks on, the getter requires an address for every document type.
                // Only the setter exempts credit and debit notes.
                if (_DireccionEmisor == null)
                {
                    if (verificarValoresVacios)
                        throw new Exception("La dirección del emisor no puede estar vacía.");
                    _DireccionEmisor = string.Empty; 
                }
                return _DireccionEmisor;
            }
            set
            {
                // Longer text is cut to 60 characters and then trimmed, so the stored address is
                // at most 60 characters.
                int maximo = 60;
                // Empty text is allowed for the four credit and debit note types. For other types
                // with empty checks on, it throws after string.Empty has been stored.
                if (value.Equals(""))
                {
                    _DireccionEmisor = string.Empty;
                    // Reads TipoDTE, so an unset document type raises its own exception here
                    // before the note test.
                    if (verificarValoresVacios)
                        if ((int)this.TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)this.TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)this.TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)this.TipoDTE)
                            _DireccionEmisor = string.Empty;
                        else
                            throw new Exception("La dirección del emisor no puede estar vacía.");
                }
                else
                    if (value.ToString().Length > maximo)
                        _DireccionEmisor = value.ToString().Substring(0,maximo).Trim();
                    else
                        _DireccionEmisor = value.ToString().Trim();
            }
        }
        public object ComunaEmisor
        {
            get
            {
                // string.Empty is stored before the throw, so only the first read of an unset
                // comuna throws. Later reads return string.Empty.
                if (_ComunaEmisor == null)
                {
                    _ComunaEmisor = string.Empty;
                    if (verificarValoresVacios)
                        throw new Exception("La comuna del emisor no puede estar vacía.");
                }
                return _ComunaEmisor;
            }
            set
            {
                int maximo = 20;
                // Uses the same credit and debit note exemption as the issuer address.
                if (value.Equals(""))
                {
                    _ComunaEmisor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)this.TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica ||
                            (int)this.TipoDTE == (int)Tipos.TipoDTE.NotaCreditoExportacion ||
                            (int)this.TipoDTE == (int)Tipos.TipoDTE.NotaDebitoElectronica ||
                            (int)this.TipoDTE == (int)Tipos.TipoDTE.NotaDebitoExportacion)
                            _ComunaEmisor = string.Empty;
                        else
                            throw new Exception("La comuna del emisor no puede estar vacía.");
                }
                else
                {
                    // Over-long text is refused rather than cut. The length is measured before
                    // Trim, so leading or trailing spaces can push it past 20.
                    if (value.ToString().Length > maximo)
                        throw new Exception("La comuna del emisor no puede tener más de "+maximo.ToString()+" carácteres");

                    _ComunaEmisor = value.ToString().Trim();
                }
            }
        }
        public object CiudadEmisor
        {
            get
            {
                // Optional value with no empty-value rule: unset reads as string.Empty.
                if (_CiudadEmisor == null)
                    _CiudadEmisor = string.Empty;

                return _CiudadEmisor;
            }
            set
            {
                // Empty text clears the field. Any other text over 20 characters before trimming
                // throws.
                int maximo = 20;
                if (value.Equals(""))
                {
                    _CiudadEmisor = string.Empty;
                }
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La ciudad del emsior no puede tener más de " + maximo.ToString() + " carácteres");

                    _CiudadEmisor = value.ToString().Trim();
                }
            }
        }
        public object RutMandante
        {
            get
            {
                // Optional value: unset reads as string.Empty.
                if (_RutMandante == null)
                    _RutMandante = string.Empty;

                return _RutMandante;
            }
            set
            {
                int maximo = 10;
                // Same stripping as RutEmisor, but empty text is accepted and stored as an empty
                // string.
                value = value.ToString().Replace(".", "").Replace(",", "");

                if (value == null)
                    _RutMandante = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _RutMandante = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("El rut del mandante no puede tener más de " + maximo.ToString() + " dígitos.");

                    _RutMandante = value;
                }
            }
        }
        public object RutReceptor
        {
            get
            {
                // Required value: an unset receiver RUT throws on every read.
                if (_RutReceptor == null)
                    throw new Exception("El rut del receptor no puede estar vacío");
                else
                    return _RutReceptor;
            }
            set
            {
                int maximo = 10;
                // Same stripping and ten-character limit as RutEmisor.
                value = value.ToString().Replace(".", "").Replace(",", "");

                if (value == null)
                    _RutReceptor = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _RutReceptor = string.Empty;
                else
                {
                    // Checked after stripping, so a value made only of dots and commas is refused
                    // as empty.
                    if (value.ToString().Equals(""))
                        throw new Exception("El rut del receptor no puede estar vacío.");
                    if (value.ToString().Length > maximo)
                        throw new Exception("El rut del receptor no puede tener más de " + maximo.ToString() + " dígitos.");

                    _RutReceptor = value;
                }
            }
        }
        public object RazonSocialReceptor
        {
            get
            {
                // Required value: an unset receiver name throws on every read.
                if (_RazonSocialReceptor == null)
                    throw new Exception("La razón social del receptor no puede estar vacía.");
                else
                    return _RazonSocialReceptor;
            }
            set
            {
                int maximo = 100;
                // Same 100-character cut-then-trim rule as the issuer's name, and only a literal
                // empty string is refused.
                if (value.Equals(""))
                    throw new Exception("La razón social del receptor no puede estar vacía.");
                if (value.ToString().Length > maximo)
                    _RazonSocialReceptor = value.ToString().Substring(0,maximo).Trim();
                else
                    _RazonSocialReceptor = value.ToString().Trim();
            }
        }
        public object GiroReceptor
        {
            get
            {
                // For the receiver's activity, export invoices are exempt as well as the four note
                // types. string.Empty is stored first, so an unset value throws only on the first
                // read.
                if (_GiroReceptor == null)
                {
                    _GiroReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.FacturaExportacion == (int)TipoDTE)
                            _GiroReceptor = string.Empty;
                        else
                            throw new Exception("El giro del receptor no puede estar vacío.");
                }
                return _GiroReceptor;
            }
            set
            {
                // Longer text is cut to 40 characters and trimmed. Empty text follows the same
                // exemptions as the getter.
                int maximo = 40;
                if (value.Equals(""))
                {
                    _GiroReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.FacturaExportacion == (int)TipoDTE)
                            _GiroReceptor = string.Empty;
                        else
                            throw new Exception("El giro del receptor no puede estar vacío.");
                }
                else
                    if (value.ToString().Length > maximo)
                        _GiroReceptor = value.ToString().Substring(0,maximo).Trim();
                    else
                        _GiroReceptor = value.ToString().Trim();
            }
        }
        public object DireccionReceptor
        {
            get
            {
                // Only the four note types are exempt here. An export invoice without a receiver
                // address throws when empty checks are on.
                if (_DireccionReceptor == null)
                {
                    _DireccionReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE)
                            _DireccionReceptor = string.Empty;
                        else
                            throw new Exception("La dirección del receptor no puede estar vacía.");
                }
                return _DireccionReceptor;
            }
            set
            {
                // Longer text is cut to 70 characters and trimmed. Empty text follows the
                // note-type exemption above.
                int maximo = 70;
                if (value.Equals(""))
                {
                    _DireccionReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE)
                            _DireccionReceptor = string.Empty;
                        else
                            throw new Exception("La dirección del receptor no puede estar vacía.");
                }
                else
                if (value.ToString().Length > maximo)
                    _DireccionReceptor = value.ToString().Substring(0, maximo).Trim();
                else
                    _DireccionReceptor = value.ToString().Trim();
            }
        }
        public object ComunaReceptor
        {
            get
            {
                // Same exemption list as GiroReceptor, with export invoices included. The empty
                // value is stored first, so only the first unset read throws.
                if (_ComunaReceptor == null)
                {
                    _ComunaReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.FacturaExportacion == (int)TipoDTE)
                            _ComunaReceptor = string.Empty;
                        else
                            throw new Exception("La comuna del receptor no puede estar vacía.");
                }
                return _ComunaReceptor;
            }
            set
            {
                int maximo = 20;
                if (value.Equals(""))
                {
                    _ComunaReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoElectronica || (int)Tipos.TipoDTE.NotaCreditoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoElectronica == (int)TipoDTE || (int)Tipos.TipoDTE.NotaDebitoExportacion == (int)TipoDTE || (int)Tipos.TipoDTE.FacturaExportacion == (int)TipoDTE)
                            _ComunaReceptor = string.Empty;
                        else
                            throw new Exception("La comuna del receptor no puede estar vacía.");
                }
                else
                {
                    // Refused rather than cut past 20 characters, measured before Trim.
                    if (value.ToString().Length > maximo)
                        throw new Exception("La comuna del receptor no puede tener más de " + maximo.ToString() + " carácteres");

                    _ComunaReceptor = value.ToString().Trim();
                }
            }
        }
        public object CiudadReceptor
        {
            get
            {
                // Required only for Tipos.TipoDTE.FacturaExportacion when empty checks are on.
                // Every other type reads string.Empty.
                if (_CiudadReceptor == null)
                {
                    _CiudadReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.FacturaExportacion)
                            throw new Exception("La ciudad del receptor extrangero no puede estar vacía.");
                }
                return _CiudadReceptor;
            }
            set
            {
                // Empty text is refused only for export invoices with empty checks on. Non-empty
                // text over 20 characters always throws.
                int maximo = 20;
                if (value.Equals(""))
                {
                    _CiudadReceptor = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.FacturaExportacion)
                            throw new Exception("La ciudad del receptor extrangero no puede estar vacía.");
                }
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La ciudad del receptor no puede tener más de " + maximo.ToString() + " carácteres");

                    _CiudadReceptor = value.ToString().Trim();
                }
            }
        }
        public object Patente
        {
            get
            {
                // Optional value: unset reads as string.Empty.
                if (_Patente == null)
                    _Patente = string.Empty;

                return _Patente;
            }
            set
            {
                // At most eight characters, measured before Trim. Longer values throw rather than
                // being cut.
                int maximo = 8;

                // Equals compares the object here, so only a string "null" or "" counts as empty.
                // Any other object is converted with ToString and stored.
                if (value == null)
                    _Patente = string.Empty;
                else
                if (value.Equals("null"))
                    _Patente = string.Empty;
                else
                if (value.Equals(""))
                    _Patente = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La patente del transporte no puede tener más de " + maximo.ToString() + " carácteres");
                
                    _Patente = value.ToString().Trim();
                }
            }
        }
        public object RutChofer
        {
            get
            {
                // Optional value: unset reads as string.Empty.
                if (_RutChofer == null)
                    _RutChofer = string.Empty;

                return _RutChofer;
            }
            set
            {
                // Unlike the issuer and receiver RUT setters, only dots are removed and null is
                // accepted. Commas stay and count toward the ten-character limit.
                int maximo = 10;
                // After this line value is null or a string, so the DBNull comparison below can
                // never match.
                value = value?.ToString().Replace(".", "");

                if (value == null)
                    _RutChofer = string.Empty;
                else
                if (value.Equals("null") || value == System.DBNull.Value)
                    _RutChofer = string.Empty;
                else
                if (value.Equals(""))
                    _RutChofer = string.Empty;
                else
                {
                    // The length is checked before Trim, so surrounding spaces count toward the
                    // ten characters.
                    if (value.ToString().Length > maximo)
                        throw new Exception("El rut del chofer no puede tener más de " + maximo.ToString() + " carácteres");

                    _RutChofer = value.ToString().Trim();
                }
            }
        }
        public object NombreChofer
        {
            get
            {
                if (_NombreChofer == null)
                    _NombreChofer = string.Empty;

                return _NombreChofer;
            }
            set
            {
                // Thirty-character cut-then-trim. null, "null" and empty text all store
                // string.Empty.
                int maximo = 30;
                if (value == null)
                    _NombreChofer = string.Empty;
                else
                if (value.Equals("null"))
                    _NombreChofer = string.Empty;
                else
                if (value.Equals(""))
                    _NombreChofer = string.Empty;
                else
                    if (value.ToString().Length > maximo)
                        _NombreChofer = value.ToString().Substring(0,maximo).Trim();
                    else
                        _NombreChofer = value.ToString().Trim();
            }
        }
        public object DireccionDestino
        {
            get
            {
                if (_DireccionDestino == null)
                    _DireccionDestino = string.Empty;

                return _DireccionDestino;
            }
            set
            {
                // Longer text is cut to 70 characters and trimmed; this destination address is
                // optional.
                int maximo = 70;
                if (value == null)
                    _DireccionDestino = string.Empty;
                else
                if (value.Equals("null"))
                    _DireccionDestino = string.Empty;
                else
                if (value.Equals(""))
                    _DireccionDestino = string.Empty;
                else
                    if (value.ToString().Length > maximo)
                        _DireccionDestino = value.ToString().Substring(0,maximo).Trim();
                    else
                        _DireccionDestino = value.ToString().Trim();
            }
        }
        public object ComunaDestino
        {
            get
            {
                if (_ComunaDestino == null)
                {
                    _ComunaDestino = string.Empty;
                }
                return _ComunaDestino;
            }
            set
            {
                // Refused, not cut, past 20 characters measured before Trim.
                int maximo = 20;
                if (value == null)
                    _ComunaDestino = string.Empty;
                else
                if (value.Equals("null"))
                    _ComunaDestino = string.Empty;
                else
                if (value.Equals(""))
                    _ComunaDestino = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La comuna de destino no puede tener más de " + maximo.ToString() + " carácteres");

                    _ComunaDestino = value.ToString().Trim();
                }
            }
        }
        public object CiudadDestino
        {
            get
            {
                if (_CiudadDestino == null)
                    _CiudadDestino = string.Empty;

                return _CiudadDestino;
            }
            set
            {
                // Same 20-character rule as the destination comuna.
                int maximo = 20;
                if (value == null)
                    _CiudadDestino = string.Empty;
                else
                if (value.Equals("null"))
                    _CiudadDestino = string.Empty;
                else
                if (value.Equals(""))
                    _CiudadDestino = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La ciudad de destino no puede tener más de " + maximo.ToString() + " carácteres");
                    _CiudadDestino = value.ToString().Trim();
                }
            }
        }
        public object CodigoModalidadVenta
        {
            get
            {                
                // Optional export value: unset reads as string.Empty.
                if (_CodigoModalidadVenta == null)
                    _CodigoModalidadVenta = string.Empty;

                return _CodigoModalidadVenta;
            }
            set
            {
                // Stored as trimmed text of at most two characters. Nothing checks that it is
                // numeric or a known code.
                int maximo = 2;
                if (value == null)
                    _CodigoModalidadVenta = string.Empty;
                else
                if (value.Equals("null"))
                    _CodigoModalidadVenta = string.Empty;
                else
                if (value.Equals(""))
                    _CodigoModalidadVenta = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La modalidad de venta de exportacion no puede tener más de " + maximo.ToString() + " carácteres");

                    _CodigoModalidadVenta = value.ToString().Trim();
                }
            }
        }
        public object ClausulaVentaExportacion
        {
            get
            {
                if (_ClausulaVentaExportacion == null)
                    _ClausulaVentaExportacion = string.Empty;

                return _ClausulaVentaExportacion;
            }
            set
            {
                // Same two-character text rule as CodigoModalidadVenta, with no check of the
                // content.
                int maximo = 2;
                if (value == null)
                    _ClausulaVentaExportacion = string.Empty;
                else
                if (value.Equals("null"))
                    _ClausulaVentaExportacion = string.Empty;
                else
                if (value.Equals(""))
                    _ClausulaVentaExportacion = string.Empty;
                else
                {
                    if (value.ToString().Length > maximo)
                        throw new Exception("La clausula de venta de exportacion no puede tener más de " + maximo.ToString() + " carácteres");

                    _ClausulaVentaExportacion = value.ToString().Trim();
                }
            }
        }
        public object TotalClausulaVentaExportacion
        {
            get
            {
                // Optional value: unset reads as string.Empty; a set value is text with a '.'
                // decimal mark.
                if (_TotalClausulaVentaExportacion == null)
                    _TotalClausulaVentaExportacion = string.Empty;

                return _TotalClausulaVentaExportacion;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                int maximo_enteros = 16;
                int maximo_decimales = 2;

                string mensaje_enteros = "El total de la clausula de venta de exportacion no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El total de la clausula de venta de exportacion no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El total de la clausula de venta de exportacion debe ser numérico.";
                string mensaje_negativo = "El total de la clausula de venta de exportacion no puede ser menor que cero.";

                // '.' in the input is turned into the separator, so text written with either mark
                // is split and parsed the same way. Convert.ToString turns null into an empty
                // string, so the split below does not fail on null.
                value = value?.ToString().Replace(".", separador);
                // The split uses every character of separador. Example with ',' as the separator:
                // "1234.56" becomes "1234,56" and splits into "1234" and "56", giving 4 integer
                // and 2 decimal characters.
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                // Only the first two pieces are measured, and a minus sign counts as an integer
                // character.
                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _TotalClausulaVentaExportacion = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TotalClausulaVentaExportacion = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TotalClausulaVentaExportacion = string.Empty;
                else
                {
                    // The limits apply to the text before parsing: up to 16 integer and 2 decimal
                    // characters.
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    // Only FormatException is translated. The negative-value exception thrown
                    // inside, and any OverflowException, reach the caller with their own messages.
                    try
                    {
                        decimal clausulaventa = decimal.Parse(value.ToString());

                        if (clausulaventa < 0)
                            throw new Exception(mensaje_negativo);

                        // decimal keeps the scale of the parsed text, so trailing decimal zeros
                        // the caller typed are kept. Replacing the separator gives the stored text
                        // a '.' mark.
                        _TotalClausulaVentaExportacion = clausulaventa.ToString().Replace(separador, ".");
                    }
                    catch(FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object CodigoViaTransporte
        {
            get
            {
                if (_CodigoViaTransporte == null)
                    _CodigoViaTransporte = string.Empty;

                return _CodigoViaTransporte;
            }
            set
            {
                // Two digits at most, 0 to 99, parsed as short. Every failure reports the generic
                // message.
                int maximo = 2;
                if (value == null)
                    _CodigoViaTransporte = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoViaTransporte = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoViaTransporte = string.Empty;
                else
                {
                    try
                    {
                        int viatransporte = short.Parse( value.ToString() );
                        if (viatransporte < 0)
                            throw new Exception("El código de via de transporte no debe ser menor que cero.");
                        if (viatransporte.ToString().Length > maximo)
                            throw new Exception("El código de via de transporte no puede tener más de " + maximo + " dígitos.");

                        _CodigoViaTransporte = viatransporte;
                    }
                    catch
                    {
                        throw new Exception("El código de via de transporte debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object CodigoPuertoEmbarque
        {
            get
            {
                if (_CodigoPuertoEmbarque == null)
                    _CodigoPuertoEmbarque = string.Empty;

                return _CodigoPuertoEmbarque;
            }
            set
            {
                // The length is measured on the parsed number, so zero-padded text such as "00012"
                // passes as 12.
                int maximo = 4;
                if (value == null)
                    _CodigoPuertoEmbarque = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoPuertoEmbarque = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoPuertoEmbarque = string.Empty;
                else
                {
                    try
                    {
                        int puertoembarque = int.Parse(value.ToString());
                        if (puertoembarque < 0)
                            throw new Exception("El código del puerto de embarque no debe ser menor que cero.");
                        // The digit limit is four, checked against the parsed number's text.
                        if (puertoembarque.ToString().Length > maximo)
                            throw new Exception("El código del puerto de embarque no puede tener más de " + maximo + " dígitos.");

                        _CodigoPuertoEmbarque = puertoembarque;
                    }
                    catch
                    {
                        throw new Exception("El código del puerto de embarque debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object CodigoPuertoDesembarque
        {
            get
            {
                if (_CodigoPuertoDesembarque == null)
                    _CodigoPuertoDesembarque = string.Empty;

                return _CodigoPuertoDesembarque;
            }
            set
            {
                int maximo = 4;
                if (value == null)
                    _CodigoPuertoDesembarque = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoPuertoDesembarque = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoPuertoDesembarque = string.Empty;
                else
                {
                    try
                    {
                        int puertodesembarque = int.Parse(value.ToString());
                        if (puertodesembarque < 0)
                            throw new Exception("El código del puerto de desembarque no debe ser menor que cero.");
                        // Unlike the embarkation port, the length here is taken from the raw text.
                        // "00012" fails even though it parses to 12, while "0012" passes.
                        if (value.ToString().Length > maximo)
                            throw new Exception("El código del puerto de desembarque no puede tener más de " + maximo + " dígitos.");

                        _CodigoPuertoDesembarque = puertodesembarque;
                    }
                    catch
                    {
                        throw new Exception("El código del puerto de desembarque debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object Tara
        {
            get
            {
                if (_Tara == null)
                    _Tara = string.Empty;

                return _Tara;
            }
            set
            {
                // The seven-character limit below is measured on the raw text, not on the parsed
                // number.
                int maximo = 7;
                if (value == null)
                    _Tara = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _Tara = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _Tara = string.Empty;
                else
                {
                    try
                    {
                        int tara = int.Parse( value.ToString() );
                        if (tara < 0)
                            throw new Exception("La tara no debe ser menor que cero.");
                        // Because the raw text is measured, zero padding and a leading '+' count
                        // toward the seven characters.
                        if (value.ToString().Length > maximo)
                            throw new Exception("La tara no puede tener más de " + maximo + " dígitos.");

                        _Tara = tara;
                    }
                    catch
                    {
                        throw new Exception("La tara debe ser numérica, entera y menor a 2147 millones");
                    }
                }
            }
        }
        public object CodigoUnidadMedidaTara
        {
            get
            {
                if (_CodigoUnidadMedidaTara == null)
                    _CodigoUnidadMedidaTara = string.Empty;

                return _CodigoUnidadMedidaTara;
            }
            set
            {
                int maximo = 2;
                if (value == null)
                    _CodigoUnidadMedidaTara = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoUnidadMedidaTara = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoUnidadMedidaTara = string.Empty;
                else
                {
                    try
                    {
                        // The parsed number's length is checked, so "007" passes as 7.
                        int unidadmedidatara = short.Parse(value.ToString());
                        if (unidadmedidatara < 0)
                            throw new Exception("El código de la unidad de medida de la tara no debe ser menor que cero.");
                        if (unidadmedidatara.ToString().Length > maximo)
                            throw new Exception("El código de la unidad de medida de la tara no puede tener más de " + maximo.ToString() + " dígitos.");

                        _CodigoUnidadMedidaTara = unidadmedidatara;
                    }
                    catch
                    {
                        throw new Exception("El código de la unidad de medida de la tara debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object TotalPesoBruto
        {
            get
            {
                if (_TotalPesoBruto == null)
                    _TotalPesoBruto = string.Empty;

                return _TotalPesoBruto;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Ten integer and two decimal characters at most, checked on the text as in
                // TotalClausulaVentaExportacion, then stored with a '.' mark.
                int maximo_enteros = 10;
                int maximo_decimales = 2;

                string mensaje_enteros = "El total del peso bruto no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El total del peso bruto no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El total del peso bruto debe ser numérico.";
                string mensaje_negativo = "El total del peso bruto no puede ser menor que cero.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;


                if (value == null)
                    _TotalPesoBruto = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TotalPesoBruto = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TotalPesoBruto = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);

                    // Only format errors are translated. The negative-value message escapes with
                    // its own text.
                    try
                    {
                        decimal pesobruto = decimal.Parse(value.ToString());

                        if (pesobruto < 0)
                            throw new Exception(mensaje_negativo);

                        _TotalPesoBruto = pesobruto.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object CodigoUnidadPesoBruto
        {
            get
            {
                if (_CodigoUnidadPesoBruto == null)
                    _CodigoUnidadPesoBruto = string.Empty;

                return _CodigoUnidadPesoBruto;
            }
            set
            {
                int maximo = 2;
                if (value == null)
                    _CodigoUnidadPesoBruto = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoUnidadPesoBruto = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoUnidadPesoBruto = string.Empty;
                else
                {
                    try
                    {
                        int unidadmedidapesobruto = short.Parse(value.ToString());
                        if (unidadmedidapesobruto < 0)
                            throw new Exception("El código de la unidad de medida del peso bruto no debe ser menor que cero.");
                        // The raw text's length is checked here, so "01" passes but "001" fails,
                        // though both parse to 1.
                        if (value.ToString().Length > maximo)
                            throw new Exception("El código de la unidad de medida del peso bruto no puede tener más de " + maximo.ToString() + " dígitos.");

                        _CodigoUnidadPesoBruto = unidadmedidapesobruto;
                    }
                    catch
                    {
                        throw new Exception("El código de la unidad de medida del peso bruto debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object TotalPesoNeto
        {
            get
            {
                if (_TotalPesoNeto == null)
                    _TotalPesoNeto = string.Empty;

                return _TotalPesoNeto;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Same ten-integer, two-decimal text limits as the gross weight, with the same
                // negative check.
                int maximo_enteros = 10;
                int maximo_decimales = 2;

                string mensaje_enteros = "El total del peso neto no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El total del peso neto no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El total del peso neto debe ser numérico.";
                string mensaje_negativo = "El total del peso neto no puede ser menor que cero.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _TotalPesoNeto = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TotalPesoNeto = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TotalPesoNeto = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal pesoneto = decimal.Parse(value.ToString());
                        if (pesoneto < 0)
                            throw new Exception(mensaje_negativo);

                        _TotalPesoNeto = pesoneto.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object CodigoUnidadPesoNeto
        {
            get
            {
                if (_CodigoUnidadPesoNeto == null)
                    _CodigoUnidadPesoNeto = string.Empty;

                return _CodigoUnidadPesoNeto;
            }
            set
            {
                int maximo = 2;
                if (value == null)
                    _CodigoUnidadPesoNeto = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _CodigoUnidadPesoNeto = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _CodigoUnidadPesoNeto = string.Empty;
                else
                {
                    try
                    {
                        // The parsed number's length is checked, like the tare unit and unlike the
                        // gross-weight unit.
                        int unidadmedidapesoneto = short.Parse(value.ToString());
                        if (unidadmedidapesoneto < 0)
                            throw new Exception("El código de la unidad de medida del peso neto no debe ser menor que cero.");
                        if (unidadmedidapesoneto.ToString().Length > maximo)
                            throw new Exception("El código de la unidad de medida del peso neto no puede tener más de " + maximo + " dígitos.");

                        _CodigoUnidadPesoNeto = unidadmedidapesoneto;
                    }
                    catch
                    {
                        throw new Exception("El código de la unidad de medida del peso neto debe ser numérico, entero y menor a 32000");
                    }
                }
            }
        }
        public object TotalBultos
        {
            get
            {
                // Required for Tipos.TipoDTE.FacturaExportacion when empty checks are on. The
                // empty value is stored first, so only the first unset read throws.
                if (_TotalBultos == null)
                {
                    _TotalBultos = string.Empty;
                    if (verificarValoresVacios)
                        if ((int)TipoDTE == (int)Tipos.TipoDTE.FacturaExportacion)
                            throw new Exception("El total de bultos no puede estar vacío.");
                }

                return _TotalBultos;
            }
            set
            {
                int maximo = 18;
                if (value == null)
                    _TotalBultos = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TotalBultos = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TotalBultos = string.Empty;
                else
                {
                    try
                    {
                        // Parsed as long, so counts beyond int range are accepted. At most 18
                        // digits: 999999999999999999 passes, while 1000000000000000000 fails and
                        // gets the generic message.
                        long totalbultos = long.Parse(value.ToString());
                        if (totalbultos < 0)
                            throw new Exception("El total de bultos no debe ser menor que cero.");
                        if (totalbultos.ToString().Length > maximo)
                            throw new Exception("El total de bultos no puede tener más de " + maximo + " dígitos.");

                        _TotalBultos = totalbultos;
                    }
                    catch
                    {
                        throw new Exception("El total de bultos debe ser numérico y entero.");
                    }
                }
            }
        }
        /// <summary>
        /// Enum property with no validation; until assigned it holds the enum's zero value.
        /// </summary>
        public Tipos.TipoMoneda TipoMoneda { get; set; }
        public object MontoNeto
        {
            get
            {
                if (_MontoNeto == null)
                    _MontoNeto = string.Empty;

                return _MontoNeto;
            }
            set
            {
                int maximo = 18;

                // Only empty text clears this field. The text "null" goes to long.Parse and fails
                // with the numeric message.
                if (value.ToString().Equals(""))
                    _MontoNeto = string.Empty;
                else
                {
                    try
                    {
                        // There is no sign check, so negative amounts are stored. The 18-character
                        // limit counts a minus sign, so a negative amount can have at most 17
                        // digits.
                        long montoneto = long.Parse( value.ToString() );
                        if (montoneto.ToString().Length > maximo)
                            throw new Exception("El monto neto no puede tener más de " + maximo + " dígitos.");

                        _MontoNeto = montoneto;
                    }
                    catch
                    {
                        throw new Exception("El monto neto debe ser numérico y entero.");
                    }
                }
            }
        }
        public object MontoExento
        {
            get
            {
                // For exempt invoices and export invoices and notes, the exempt amount is required
                // whatever verificarValoresVacios says. The getter writes string.Empty only for
                // other types, so for these four it throws on every read until set.
                if (_MontoExento == null)
                {
                    if ((int)TipoDTE == (int)Tipos.TipoDTE.FacturaExentaElectronica || (int)TipoDTE == (int)Tipos.TipoDTE.FacturaExportacion || (int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoExportacion || (int)TipoDTE == (int)Tipos.TipoDTE.NotaDebitoExportacion)
                        throw new Exception("El monto exento no puede estar vacío");

                    _MontoExento = string.Empty;
                }

                return _MontoExento;
            }
            set
            {
                int maximo = 18;
                if (value.ToString().Equals(""))
                {
                    // Empty text is refused for the same four types, again regardless of
                    // verificarValoresVacios. This reads TipoDTE, so the type must be set first.
                    if ((int)TipoDTE == (int)Tipos.TipoDTE.FacturaExentaElectronica || (int)TipoDTE == (int)Tipos.TipoDTE.FacturaExportacion || (int)TipoDTE == (int)Tipos.TipoDTE.NotaCreditoExportacion || (int)TipoDTE == (int)Tipos.TipoDTE.NotaDebitoExportacion)
                        throw new Exception("El monto exento no puede estar vacío");

                    _MontoExento = string.Empty;
                }
                else
                {
                    try
                    {
                        long montoexento = long.Parse(value.ToString());
                        if (montoexento.ToString().Length > maximo)
                            throw new Exception("El monto exento no puede tener más de " + maximo + " dígitos.");

                        _MontoExento = montoexento;
                    }
                    catch
                    {
                        throw new Exception("El monto exento debe ser numérico y entero.");
                    }
                }
            }
        }
        public object MontoBaseFaenamientoCarne
        {
            get
            {
                if (_MontoBaseFaenamientoCarne == null)
                    _MontoBaseFaenamientoCarne = string.Empty;

                return _MontoBaseFaenamientoCarne;
            }
            set
            {
                // Optional long amount: null, "null" and empty text clear it, and negative values
                // are accepted.
                int maximo = 18;
                if (value == null)
                    _MontoBaseFaenamientoCarne = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoBaseFaenamientoCarne = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoBaseFaenamientoCarne = string.Empty;
                else
                {
                    try
                    {
                        long montobasecarne = long.Parse( value.ToString() );
                        if (montobasecarne.ToString().Length > maximo)
                            throw new Exception("El monto base de faenamiento de carne no puede tener más de " + maximo + " dígitos.");

                        _MontoBaseFaenamientoCarne = montobasecarne;
                    }
                    catch
                    {
                        throw new Exception("El monto base de faenamiento de carne debe ser numérico y entero.");
                    }
                }
            }
        }
        public object MontoBaseMargenesComercializacion
        {
            get
            {
                if (_MontoBaseMargenesComercializacion == null)
                    _MontoBaseMargenesComercializacion = string.Empty;

                return _MontoBaseMargenesComercializacion;
            }
            set
            {
                // Same rules as MontoBaseFaenamientoCarne: optional, up to 18 characters, no sign
                // check.
                int maximo = 18;
                if (value == null)
                    _MontoBaseMargenesComercializacion = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoBaseMargenesComercializacion = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoBaseMargenesComercializacion = string.Empty;
                else
                {
                    try
                    {
                        long basemargenescomercializacion = long.Parse( value.ToString() );
                        if (basemargenescomercializacion.ToString().Length > maximo)
                            throw new Exception("El monto base de  los márgenes de comercialización no puede tener más de " + maximo + " dígitos.");

                        _MontoBaseMargenesComercializacion = basemargenescomercializacion;
                    }
                    catch
                    {
                        throw new Exception("El monto base de  los márgenes de comercialización debe ser numérico y entero.");
                    }
                }
            }
        }
        public object TasaIVA
        {
            get
            {
                if (_TasaIVA == null)
                    _TasaIVA = string.Empty;

                return _TasaIVA;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Three integer and two decimal characters; a rate written "12.50" passes with 2
                // and 2.
                int maximo_enteros = 3;
                int maximo_decimales = 2;

                string mensaje_enteros = "La Tasa del IVA no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "La Tasa del IVA no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "La Tasa del IVA debe ser numérica.";
                string mensaje_negativo = "La Tasa del IVA no puede ser menor que cero.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _TasaIVA = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TasaIVA = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TasaIVA = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    // Only format errors are translated. The negative-rate message and any
                    // overflow reach the caller unchanged.
                    try
                    {
                        decimal tasaiva = decimal.Parse(value.ToString());
                        if (tasaiva < 0)
                            throw new Exception(mensaje_negativo);

                        _TasaIVA = tasaiva.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object IVA
        {
            get
            {
                if (_IVA == null)
                    _IVA = string.Empty;

                return _IVA;
            }
            set
            {
                int maximo = 18;

                // Like MontoNeto, only empty text clears the value, and negative amounts are
                // stored.
                if (value.ToString().Equals(""))
                    _IVA = string.Empty;
                else
                {
                    try
                    {
                        long iva = long.Parse( value.ToString() );
                        if (iva.ToString().Length > maximo)
                            throw new Exception("El IVA no puede tener más de " + maximo + " dígitos.");

                        _IVA = iva;
                    }
                    catch
                    {
                        throw new Exception("El IVA debe ser numérico y entero.");
                    }
                }
            }
        }
        public object IVAPropio
        {
            get
            {
                if (_IVAPropio == null)
                    _IVAPropio = string.Empty;

                return _IVAPropio;
            }
            set
            {
                // Optional long amount with the same null, "null" and empty handling as the other
                // optional integer amounts.
                int maximo = 18;
                if (value == null)
                    _IVAPropio = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVAPropio = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVAPropio = string.Empty;
                else
                {
                    try
                    {
                        long ivapropio = long.Parse( value.ToString() );
                        if (ivapropio.ToString().Length > maximo)
                            throw new Exception("El IVA propio no puede tener más de " + maximo + " dígitos.");

                        _IVAPropio = ivapropio;
                    }
                    catch
                    {
                        throw new Exception("El IVA propio debe ser numérico y entero.");
                    }
                }
            }
        }
        public object IVATercero
        {
            get
            {
                if (_IVATercero == null)
                    _IVATercero = string.Empty;

                return _IVATercero;
            }
            set
            {
                // Same optional integer rules as IVAPropio.
                int maximo = 18;
                if (value == null)
                    _IVATercero = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVATercero = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVATercero = string.Empty;
                else
                {
                    try
                    {
                        long ivatercero = long.Parse( value.ToString() );
                        if (ivatercero.ToString().Length > maximo)
                            throw new Exception("El iva de un tercero no puede tener más de " + maximo + " dígitos.");

                        _IVATercero = ivatercero;
                    }
                    catch
                    {
                        throw new Exception("El iva de un tercero debe ser numérico y entero.");
                    }
                }
            }
        }
        public List<DTE_TablaImpuestosAdicionalesRetenciones> TablaImpuestosAdicORetenciones
        {
            get
            {
                return _TablaImpuestosAdicORetenciones;
            }
            set
            {
                // A list of 20 entries is accepted and one of 21 is refused. The caller's list
                // itself is kept, so entries added to it afterwards are not counted against the
                // limit.
                if (value.Count > 20)
                    throw new Exception("Se pueden agregar hasta 20 impuestos o retenciones a la tabla.");

                _TablaImpuestosAdicORetenciones = value;
            }
        }
        public object IVANoRetenido
        {
            get
            {
                if (_IVANoRetenido == null)
                    _IVANoRetenido = string.Empty;

                return _IVANoRetenido;
            }
            set
            {
                // Optional long amount; negatives are accepted and every failure reports the
                // generic message.
                int maximo = 18;
                if (value == null)
                    _IVANoRetenido = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVANoRetenido = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVANoRetenido = string.Empty;
                else
                {
                    try
                    {
                        long ivanoretenido = long.Parse( value.ToString() );
                        if (ivanoretenido.ToString().Length > maximo)
                            throw new Exception("El IVA no retenido no puede tener más de " + maximo + " dígitos.");

                        _IVANoRetenido = ivanoretenido;
                    }
                    catch
                    {
                        throw new Exception("El IVA no retenido debe ser numérico y entero.");
                    }
                }
            }
        }
        public object ValorNetoComisionesOtrosCargos
        {
            get
            {
                if (_ValorNetoComisionesOtrosCargos == null)
                    _ValorNetoComisionesOtrosCargos = string.Empty;

                return _ValorNetoComisionesOtrosCargos;
            }
            set
            {
                // Optional integer amount with an 18-character limit that counts a minus sign.
                int maximo = 18;
                if (value == null)
                    _ValorNetoComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _ValorNetoComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _ValorNetoComisionesOtrosCargos = string.Empty;
                else
                {
                    try
                    {
                        long comisionesotroscargos = long.Parse( value.ToString() );
                        if (comisionesotroscargos.ToString().Length > maximo)
                            throw new Exception("El valor neto de comisiones y otros cargos no puede tener más de " + maximo + " dígitos.");

                        _ValorNetoComisionesOtrosCargos = comisionesotroscargos;
                    }
                    catch
                    {
                        throw new Exception("El valor neto de comisiones y otros cargos debe ser numérico y entero.");
                    }
                }
            }
        }
        public object ValorExentoComisionesOtrosCargos
        {
            get
            {
                if (_ValorExentoComisionesOtrosCargos == null)
                    _ValorExentoComisionesOtrosCargos = string.Empty;

                return _ValorExentoComisionesOtrosCargos;
            }
            set
            {
                // Same optional integer rules as the net value of commissions.
                int maximo = 18;
                if (value == null)
                    _ValorExentoComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _ValorExentoComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _ValorExentoComisionesOtrosCargos = string.Empty;
                else
                {
                    try
                    {
                        long exentocomisiones = long.Parse( value.ToString() );
                        if (exentocomisiones.ToString().Length > maximo)
                            throw new Exception("El valor exento de las comisiones u otros cargos no puede tener más de " + maximo + " dígitos.");

                        _ValorExentoComisionesOtrosCargos = exentocomisiones;
                    }
                    catch
                    {
                        throw new Exception("El valor exento de las comisiones u otros cargos debe ser numérico y entero.");
                    }
                }
            }
        }
        public object IVAComisionesOtrosCargos
        {
            get
            {
                if (_IVAComisionesOtrosCargos == null)
                    _IVAComisionesOtrosCargos = string.Empty;

                return _IVAComisionesOtrosCargos;
            }
            set
            {
                // Same optional integer rules as the other commission amounts.
                int maximo = 18;
                if (value == null)
                    _IVAComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVAComisionesOtrosCargos = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVAComisionesOtrosCargos = string.Empty;
                else
                {
                    try
                    {
                        long ivacomisionesotros = long.Parse( value.ToString() );
                        if (ivacomisionesotros.ToString().Length > maximo)
                            throw new Exception("El IVA de las comisiones u otros cargos no puede tener más de " + maximo + " dígitos.");

                        _IVAComisionesOtrosCargos = ivacomisionesotros;
                    }
                    catch
                    {
                        throw new Exception("El IVA de las comisiones u otros cargos debe ser numérico y entero.");
                    }
                }
            }
        }
        public object MontoTotal
        {
            get
            {
                // Required value: throws on every read until set, and the setter cannot clear it.
                if (_MontoTotal == null)
                    throw new Exception("El monto total no puede ser nulo");

                return _MontoTotal;
            }
            set
            {
                int maximo = 18;
                // Empty text throws instead of clearing the field, unlike MontoNeto and IVA.
                if (value.ToString().Equals(""))
                    throw new Exception("El monto total no puede estar vacío.");
                else
                {
                    try
                    {
                        long montototal = long.Parse(value.ToString());
                        if (montototal.ToString().Length > maximo)
                            throw new Exception("El monto total no puede tener más de " + maximo + " dígitos.");

                        _MontoTotal = montototal;
                    }
                    catch
                    {
                        throw new Exception("El monto total debe ser numérico y entero.");
                    }
                }
            }
        }
        public object MontoNOFacturable
        {
            get
            {
                if (_MontoNOFacturable == null)
                    _MontoNOFacturable = string.Empty;

                return _MontoNOFacturable;
            }
            set
            {
                // Optional long amount: null, "null" and empty text clear it.
                int maximo = 18;

                if (value == null)
                    _MontoNOFacturable = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoNOFacturable = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoNOFacturable = string.Empty;
                else
                {
                    try
                    {
                        long montonofacturable = long.Parse(value.ToString());
                        if (montonofacturable.ToString().Length > maximo)
                            throw new Exception("El monto no facturable no puede tener más de " + maximo + " dígitos.");

                        _MontoNOFacturable = montonofacturable;
                    }
                    catch
                    {
                        throw new Exception("El monto no facturable debe ser numérico y entero.");
                    }
                }
            }
        }
        public object TipoCambio
        {
            get
            {
                if (_TipoCambio == null)
                    _TipoCambio = string.Empty;

                return _TipoCambio;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Allows up to six integer and four decimal characters, more decimals than the
                // peso amounts. "950.1234" passes with 3 and 4.
                int maximo_enteros = 6;
                int maximo_decimales = 4;

                string mensaje_enteros = "El tipo de cambio no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El tipo de cambio no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El tipo de cambio debe ser numérico.";
                string mensaje_negativo = "El tipo de cambio no puede ser menor que cero.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _TipoCambio = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _TipoCambio = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _TipoCambio = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal tipocambio = decimal.Parse(value.ToString());

                        if (tipocambio < 0)
                            throw new Exception(mensaje_negativo);

                        _TipoCambio = tipocambio.ToString().Replace(separador, ".");
                    }
                    catch(FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object MontoNetoOtraMoneda
        {
            get
            {
                if (_MontoNetoOtraMoneda == null)
                    _MontoNetoOtraMoneda = string.Empty;

                return _MontoNetoOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Fourteen integer and four decimal characters. There is no negative check, so
                // negative foreign amounts are stored.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El monto neto en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El monto neto en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El monto neto en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _MontoNetoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoNetoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoNetoOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    // Only FormatException is caught, so an OverflowException reaches the caller
                    // unchanged.
                    try
                    {
                        decimal montoneto = decimal.Parse(value.ToString());
                        _MontoNetoOtraMoneda = montoneto.ToString().Replace(separador, ".");
                    }
                    catch(FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object MontoExentoOtraMoneda
        {
            get
            {
                if (_MontoExentoOtraMoneda == null)
                    _MontoExentoOtraMoneda = string.Empty;

                return _MontoExentoOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Same 14-integer, 4-decimal text limits as the net foreign amount, with no sign
                // check.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El monto exento en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El monto exento en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El monto exento en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;
                if (value == null)
                    _MontoExentoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoExentoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoExentoOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal montoexento = decimal.Parse(value.ToString());
                        _MontoExentoOtraMoneda = montoexento.ToString().Replace(separador, ".");
                    }
                    catch(FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        /// <summary>
        /// Same decimal rules as the other foreign-currency amounts.
        /// </summary>
        public object MontoBaseFaenamientoCarneOtraMoneda
        {
            get
            {
                if (_MontoBaseFaenamientoCarneOtraMoneda == null)
                    _MontoBaseFaenamientoCarneOtraMoneda = string.Empty;

                return _MontoBaseFaenamientoCarneOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Same limits as the other decimal foreign-currency amounts.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El monto base de faenamiento de carne en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El monto base de faenamiento de carne en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El monto base de faenamiento de carne en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _MontoBaseFaenamientoCarneOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoBaseFaenamientoCarneOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoBaseFaenamientoCarneOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal basecarne = decimal.Parse(value.ToString());
                        _MontoBaseFaenamientoCarneOtraMoneda = basecarne.ToString().Replace(separador, ".");
                    }
                    catch(FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object MontoBaseMargenesComercialesOtraMoneda
        {
            get
            {
                if (_MontoBaseMargenesComercialesOtraMoneda == null)
                    _MontoBaseMargenesComercialesOtraMoneda = string.Empty;

                return _MontoBaseMargenesComercialesOtraMoneda;
            }
            set
            {
                // Unlike the other foreign-currency amounts, this one is an integer of up to 18
                // characters parsed as long, so text with decimals such as "10.5" is refused with
                // the numeric message.
                int maximo = 18;
                if (value == null)
                    _MontoBaseMargenesComercialesOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoBaseMargenesComercialesOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoBaseMargenesComercialesOtraMoneda = string.Empty;
                else
                {
                    try
                    {
                        long basemargenescomerciales = long.Parse(value.ToString());
                        if (basemargenescomerciales.ToString().Length > maximo)
                            throw new Exception("El monto base de margenes comerciales en otra moneda no puede tener más de " + maximo + " dígitos.");

                        _MontoBaseMargenesComercialesOtraMoneda = basemargenescomerciales;
                    }
                    catch
                    {
                        throw new Exception("El monto base de margenes comerciales en otra moneda debe ser numérico y entero.");
                    }
                }
            }
        }
        public object IVAOtraMoneda
        {
            get
            {
                if (_IVAOtraMoneda == null)
                    _IVAOtraMoneda = string.Empty;

                return _IVAOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Same 14-integer, 4-decimal limits as the other foreign-currency amounts, stored
                // with a '.' mark.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El IVA en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El IVA en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El IVA en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _IVAOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVAOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVAOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal iva = decimal.Parse(value.ToString());
                        _IVAOtraMoneda = iva.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public List<DTE_TablaImpuestosAdicionalesRetenciones> TablaImpuestosAdicORetencionesOtraMoneda
        {
            get
            {
                return _TablaImpuestosAdicORetencionesOtraMoneda;
            }
            set
            {
                // Same 20-entry limit as the local-currency table, applied only when the whole
                // list is assigned.
                if (value.Count > 20)
                    throw new Exception("Se pueden agregar hasta 20 impuestos o retenciones a la tabla.");

                _TablaImpuestosAdicORetencionesOtraMoneda = value;
            }
        }
        /// <summary>
        /// Same decimal rules as the other foreign-currency amounts.
        /// </summary>
        public object IVANoRetenidoOtraMoneda
        {
            get
            {
                if (_IVANoRetenidoOtraMoneda == null)
                    _IVANoRetenidoOtraMoneda = string.Empty;

                return _IVANoRetenidoOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Same limits as the other decimal foreign-currency amounts.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El IVA no retenido en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El IVA no retenido en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El IVA no retenido en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _IVANoRetenidoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _IVANoRetenidoOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _IVANoRetenidoOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal ivanoretenido = decimal.Parse(value.ToString());
                        _IVANoRetenidoOtraMoneda = ivanoretenido.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object MontoTotalOtraMoneda
        {
            get
            {
                if (_MontoTotalOtraMoneda == null)
                    _MontoTotalOtraMoneda = string.Empty;

                return _MontoTotalOtraMoneda;
            }
            set
            {
                int enteros = 0;
                int decimales = 0;

                // Optional, unlike MontoTotal: empty input clears the foreign-currency total
                // instead of throwing.
                int maximo_enteros = 14;
                int maximo_decimales = 4;

                string mensaje_enteros = "El monto total en otra moneda no puede tener más de " + maximo_enteros + " enteros.";
                string mensaje_decimales = "El monto total en otra moneda no puede tener más de " + maximo_decimales + " decimales";
                string mensaje_numerico = "El monto total en otra moneda debe ser numérico.";

                value = value?.ToString().Replace(".", separador);
                string[] splitcadena = Convert.ToString(value).Split(separador.ToCharArray());

                if (splitcadena.GetLength(0) > 0)
                    enteros = splitcadena[0].Length;
                if (splitcadena.GetLength(0) > 1)
                    decimales = splitcadena[1].Length;

                if (value == null)
                    _MontoTotalOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals("null"))
                    _MontoTotalOtraMoneda = string.Empty;
                else
                if (value.ToString().Equals(""))
                    _MontoTotalOtraMoneda = string.Empty;
                else
                {
                    if (enteros > maximo_enteros)
                        throw new Exception(mensaje_enteros);
                    if (decimales > maximo_decimales)
                        throw new Exception(mensaje_decimales);
                    try
                    {
                        decimal montototal = decimal.Parse(value.ToString());
                        _MontoTotalOtraMoneda = montototal.ToString().Replace(separador, ".");
                    }
                    catch (FormatException)
                    {
                        throw new Exception(mensaje_numerico);
                    }
                }
            }
        }
        public object TimeStamp
        {
            get
            {
                // Required value. The setter's null and "null" path stores string.Empty, which
                // this getter then returns without complaint.
                if (_TimeStamp == null)
                    throw new Exception("El timestamp no puede estar vacío");

                    return _TimeStamp;
            }
            set
            {
                int maximo = 50;
                if (value == null)
                    _TimeStamp = string.Empty;
                else
                if (value.Equals("null"))
                    _TimeStamp = string.Empty;
                else
                {
                    // Only a literal empty string is refused here. Text made only of spaces is
                    // trimmed and then fails to parse inside the try.
                    if (value.Equals(""))
                        throw new Exception("El timestamp no puede estar vacío.");
                    try
                    {
                        // Parsed with the current culture after surrounding spaces are trimmed.
                        DateTime timestamp = DateTime.Parse(value.ToString().Trim());
                        // The length measured is that of the current culture's default DateTime
                        // text, not the input or the stored value. Any exception in the block
                        // becomes the catch's message.
                        if (timestamp.ToString().Length > maximo)
                            throw new Exception("El timestamp no puede tener más de " + maximo + " carácteres");

                        // Stored as local date and time to the second, with no time zone or
                        // fraction.
                        _TimeStamp = timestamp.ToString("yyyy-MM-ddTHH:mm:ss");
                    }
                    catch
                    {
                        throw new Exception("El timestamp tiene que ser un valor datetime");
                    }
                }
            }
        }

    }
}
