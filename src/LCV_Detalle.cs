/*
 * Validates and normalizes the fields of one detail record before they are used elsewhere. Each
 * property setter takes an arbitrary object (text, a number, an enum value or DBNull). It rejects
 * values that break a length, numeric or code rule by throwing an Exception with a Spanish
 * message, and otherwise stores a parsed int, long or string, or DBNull.Value when the input is
 * null, the text "null" or, for most optional fields, empty. Code fields first go through a
 * description lookup in Tipos and an enum membership check. The getters for RazonSocial and
 * FolioDocumentoReferencia check the document type and the reference type, so those two should be
 * assigned first. TasaImpuesto depends on the decimal separator taken from Helper.Separador.
 */
using System;
using System.Collections.Generic;

namespace dte
{
    /// <summary>
    /// There is no constructor logic; every rule is enforced in the setters. In each setter the
    /// field is written only as the last step, after all checks pass, so a rejected assignment
    /// leaves the previous value in place.
    /// </summary>
    public class LCV_Detalle
    {
        /// <summary>
        /// Each of these object fields is in one of three states. It is null when it was never
        /// assigned, DBNull.Value when it was assigned an absent value, or the normalized value: an
        /// int for codes, a long for amounts and folios, or a string for text, dates and the tax
        /// rate.
        /// </summary>
        private object _TipoDocumento;
        private object _ExcepcionEmisorReceptor;
        private object _NumeroDocumento;
        private object _FolioAnulado;
        private object _Operacion;
        private object _TipoImpuesto;
        private object _TasaImpuesto;
        private object _NumeroInterno;
        private object _IndicadorServicioPeriodico;
        private object _VentaSinCosto;
        private object _FechaDocumento;
        private object _CodigoSucursal;
        private object _RutAsociado;
        private object _RazonSocial;
        private object _IdentificadorReceptorExtranjero;
        private object _Nacionalidad;
        private object _TipoDocumentoReferencia;
        private object _FolioDocumentoReferencia;
        private object _MontoExento;
        private object _MontoNeto;
        private object _MontoIVA;
        private object _MontoNetoActivoFijo;
        private object _MontoIVAActivoFijo;
        /// <summary>
        /// The list fields are not given a DBNull substitute. Their getters return null until a
        /// list is assigned.
        /// </summary>
        private List<LCV_TablaIVAnoRecuperable> _TablaIVANoRecuperable;
        private object _MontoIVAUsoComun;
        private object _MontoIVAFueraPlazo;
        private object _MontoIVAPropio;
        private object _MontoIVATerceros;
        private object _MontoLey18211;
        private List<LCV_TablaImpuestosRecargos> _TablaImpuestosRecargos;
        private object _MontoSinDerechoCredito;
        private object _MontoIVARetenidoTotal;
        private object _MontoIVARetenidoParcial;
        private object _CreditoEmpresasConstructoras;
        private object _GarantiaEnvases;
        private List<LCV_TablaLiquidaciones> _TablaLiquidaciones;
        private object _MontoTotal;
        private object _MontoIVANoRetenido;
        private object _MontoNoFacturable;
        private object _MontoPeriodo;
        private object _MontoExentoPasajesNacionales;
        private object _MontoExentoPasajesInternacionales;
        private object _TotalTabacoPuros;
        private object _TotalTabacoCigarrillos;
        private object _TotalTabacosElaborados;
        private object _ImpuestoVehiculos;

        /// <summary>
        /// This is a required document type code. Unlike most getters here, reading it throws when
        /// it was never assigned. Once null or "null" has been assigned, the field holds
        /// DBNull.Value, so later reads return DBNull.Value and do not throw.
        /// </summary>
        public object TipoDocumento
        {
            get 
            {
                if (_TipoDocumento == null)
                {
                    throw new Exception("El tipo de documento no puede estar vacío.");
                }
                return _TipoDocumento; 
            }
            set
            {
                
                // This first tries to turn a descriptive text into its Tipos.TipoDT member. Any
                // exception is swallowed and the original value continues, including the exception
                // from calling ToString on a null value.
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.TipoDT>(value.ToString());
                }
                catch { }
                // The else below pairs with the inner if. When Helper.EsValorVacio reports the
                // value as empty, the whole enum check is skipped and the value goes straight to
                // the null, "null" and empty tests further down.
                if (!Helper.EsValorVacio(value))
                if(Enum.IsDefined(typeof(Tipos.TipoDT),value))
                {
                    // A member returned by the description lookup is turned into its numeric code
                    // as text. For example, a member whose underlying value is 33 becomes "33", so
                    // the length and int.Parse checks below see the code and not the member name.
                    value = ((int)(Tipos.TipoDT)value).ToString();
                }
                else
                {
                    try
                    {
                        // Casting an undefined number to an enum and calling ToString gives back
                        // the digits, not a name. If 999 is not a TipoDT member, this line yields
                        // "999", which IsDefined does not find as a name, so the value is
                        // rejected. When the check passes, value itself is not changed here and is
                        // still parsed below.
                        string TipoDteString = ((Tipos.TipoDT)int.Parse(value.ToString())).ToString();
                        if (!Enum.IsDefined(typeof(Tipos.TipoDT), TipoDteString))
                            throw new Exception("El tipo de documento proporcionado no corresponde a ninguno de los códigos disponibles");
                    }
                    catch(Exception ex)
                    {
                        // This catch also wraps the exception thrown just above, so an undefined
                        // code surfaces with the same message twice, outer and inner. Non-numeric
                        // text such as "abc" arrives here through the FormatException from
                        // int.Parse.
                        throw new Exception("El tipo de documento proporcionado no corresponde a ninguno de los códigos disponibles", ex);
                    }
                }
                    
                // The three-character limit applies to the text after normalization, so it counts
                // the digits of the code and any sign or whitespace.
                int length = 3;
                if (value == null)
                {
                    _TipoDocumento = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TipoDocumento = DBNull.Value;
                }
                else
                {
                    // An empty string is rejected here, while many optional fields in this class
                    // map it to DBNull.
                    if (value.ToString().Equals(""))
                        throw new Exception("El tipo de documento no puede estar vacío.");
                    else
                    {
                        if (value.ToString().Length > length)
                            throw new Exception("El tipo de documento no puede tener más de " + length + " dígitos.");
                        else
                        {
                            try
                            {
                                // The code is stored as an int, not as the text that was checked.
                                _TipoDocumento = int.Parse(value.ToString());
                            }
                            catch (Exception ex)
                            {
                                // This wraps any parse failure, for example "1.5" or " 1 x", which
                                // fit in three characters but are not integers.
                                throw new Exception("El tipo de documento debe ser numérico, entero y menor a 2147 millones", ex);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is an optional yes/no indicator coded by Tipos.IndicadorSINO. It reads as
        /// DBNull.Value when unset and is stored as an int when set. Its setter follows the same
        /// lookup, membership and parse steps as TipoDocumento, with a one-character limit.
        /// </summary>
        public object ExcepcionEmisorReceptor
        {
            get { 
                if (_ExcepcionEmisorReceptor == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return _ExcepcionEmisorReceptor; 
                }
                
            }
            set
            {
                try
                {
                    // A failed description lookup is ignored, so numeric text such as "1" carries
                    // on unchanged to the membership check.
                    value = Tipos.GetValueFromDescription<Tipos.IndicadorSINO>(value.ToString());
                }
                catch { }

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.IndicadorSINO), value))
                {
                    value = ((int)(Tipos.IndicadorSINO)value).ToString();
                }
                else
                {
                    try
                    {
                        // The cast-then-ToString step confirms the number maps to a named
                        // IndicadorSINO member. The result is discarded and value keeps its
                        // original text.
                        string ExcepcionString = ((Tipos.IndicadorSINO)int.Parse(value.ToString())).ToString();
                        if (!Enum.IsDefined(typeof(Tipos.IndicadorSINO), ExcepcionString))
                            throw new Exception("La excepcion de emisor/receptor no corresponde a ninguno de los códigos disponibles");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("La excepcion de emisor/receptor no corresponde a ninguno de los códigos disponibles", ex);
                    }
                }

                int length = 1;
                if (value == null)
                {
                    _ExcepcionEmisorReceptor = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _ExcepcionEmisorReceptor = DBNull.Value;
                }
                else
                {
                    // Empty text is an error here and is not treated as an absent value, even
                    // though the field is optional.
                    if (value.ToString().Equals(""))
                        throw new Exception("La excepcion de emisor/receptor no puede estar vacía.");
                    else
                    {
                        if (value.ToString().Length > length)
                            throw new Exception("La excepcion de emisor/receptor no puede tener más de " + length + " dígitos.");
                        else
                        {
                            try
                            {
                                // Int16.Parse is used, but with a one-character limit only a
                                // single digit can reach it. The result is widened to int before
                                // it is stored.
                                int intValue = Int16.Parse(value.ToString());
                                _ExcepcionEmisorReceptor = intValue;
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("La excepcion de emisor/receptor debe ser numérica, entera y menor a 32000", ex);
                            }
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the required folio number. As with TipoDocumento, the getter throws only when
        /// nothing was ever assigned.
        /// </summary>
        public object NumeroDocumento
        {
            get 
            {
                if (_NumeroDocumento == null)
                {
                    throw new Exception("El número de documento o folio no puede estar vacío.");
                }
                return _NumeroDocumento; 
            }
            set
            {
                int length = 10;
                if (value == null)
                {
                    _NumeroDocumento = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _NumeroDocumento = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Equals(""))
                        throw new Exception("El número de documento o folio no puede estar vacío.");
                    else
                    {
                        // Length is measured on ToString, so a sign or surrounding whitespace
                        // counts toward the ten characters. For example, "12345678901" (11
                        // characters) is rejected before parsing.
                        if (value.ToString().Length > length)
                            throw new Exception("El número de documento o folio no puede tener más de " + length + " dígitos.");
                        else
                        {
                            try
                            {
                                // Ten digits fit easily in Int64, so with the length check an
                                // overflow cannot reach this parse.
                                Int64 intValue = Int64.Parse(value.ToString());
                                
                                // This exception is thrown inside the try, so the catch below
                                // wraps it. For example, "-5" ends with the "numérico y entero"
                                // message, and the "menor que cero" message is kept as the inner
                                // exception.
                                if(intValue < 0)
                                    throw new Exception("El número de documento o folio no debe ser menor que cero.");

                                _NumeroDocumento = intValue;
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("El número de documento o folio debe ser numérico y entero.", ex);
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is an optional flag for a cancelled folio. Whatever is passed in, the field ends up
        /// holding only the string "A" or DBNull.Value.
        /// </summary>
        public object FolioAnulado
        {
            get { 
                if (_FolioAnulado == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return _FolioAnulado; 
                }
                
            }
            set
            {
                try
                {
                    // The lookup lets a description of a Tipos.FolioAnulado member be given in
                    // place of its code. Failures are ignored.
                    value = Tipos.GetValueFromDescription<Tipos.FolioAnulado>(value.ToString());
                }
                catch { }

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.FolioAnulado), value))
                {
                    value = ((int)(Tipos.FolioAnulado)value).ToString();
                }
                else
                {
                    try
                    {
                        // Only the outcome of this membership test matters. The computed name is
                        // not reused afterwards.
                        string FolioAnuladoString = ((Tipos.FolioAnulado)int.Parse(value.ToString())).ToString();
                        if (!Enum.IsDefined(typeof(Tipos.FolioAnulado), FolioAnuladoString))
                            throw new Exception("El indicador de folio anulado no corresponde a ninguno de los códigos disponibles");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("El indicador de folio anulado no corresponde a ninguno de los códigos disponibles", ex);
                    }
                }
                int length = 1;
                if (value == null)
                {
                    _FolioAnulado = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _FolioAnulado = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    _FolioAnulado = DBNull.Value;
                }
                else
                {
                    // A multi-digit code such as "12" is rejected here even if it passed the
                    // membership check above.
                    if (value.ToString().Length > length)
                        throw new Exception("El indicador de folio anulado no puede tener más de " + length + " carácteres");
                    else
                    {
                        // The value is compared with the numeric code of
                        // Tipos.FolioAnulado.Anulado as text. If that code is 1, the input "1" (or
                        // the member itself, normalized above to "1") stores "A". Any other
                        // accepted single character, including other FolioAnulado codes, stores
                        // DBNull.Value.
                        if(value.ToString().Equals(((int)Tipos.FolioAnulado.Anulado).ToString()))
                            _FolioAnulado = "A";
                        else
                            _FolioAnulado = DBNull.Value;
                    }
                }
            }
        }
        /// <summary>
        /// This is the operation code. Reading it while unset writes DBNull.Value into the field as
        /// a side effect, so after one read the field is no longer null.
        /// </summary>
        public object Operacion
        {
            get
            {
                if (_Operacion == null)
                    _Operacion = DBNull.Value;
                return _Operacion;
            }
            set
            {
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.Operacion>(value.ToString());
                }
                catch { }

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.Operacion), value))
                {
                    value = ((int)(Tipos.Operacion)value).ToString();
                }
                else
                {
                    // TryParse rejects non-numeric text at this point with its own message.
                    // TipoImpuesto and IndicadorServicioPeriodico have no such else, and they
                    // leave that text to fail later at Int16.Parse.
                    if (int.TryParse(value.ToString(), out int IntValue))
                    {
                        // Casting the parsed number to Tipos.Operacion and calling ToString gives
                        // a member name only for defined codes, so IsDefined on that string is
                        // false for any unknown number.
                        if (!Enum.IsDefined(typeof(Tipos.Operacion), ((Tipos.Operacion)IntValue).ToString()))
                            throw new Exception("La operación a efectuar no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de La operación a efectuar proporcionado no es numérico");
                        
                        
                }
                int length = 1;
                if (value == null)
                {
                    _Operacion = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _Operacion = DBNull.Value;
                }
                else
                {
                    // Empty text that reaches this point does not become DBNull. It becomes the
                    // int code of Tipos.Operacion.Agrega, so the operation defaults to that
                    // member.
                    if (value.ToString().Equals(""))
                        _Operacion = (int)Tipos.Operacion.Agrega;
                    else
                    {
                        if (value.ToString().Length > length)
                            throw new Exception("La operación a efectuar no puede tener más de " + length + " dígitos.");
                        else
                        {
                            try
                            {
                                // The parsed code is stored as an int. Both a parse failure and
                                // the negative check below are wrapped by the catch into the
                                // "numérica, entera" message.
                                int intValue = Int16.Parse(value.ToString());


                                if (intValue < 0)
                                    throw new Exception("La operación a efectuar no debe ser menor que cero.");

                                _Operacion = intValue;
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("La operación a efectuar debe ser numérica, entera y menor a 32000", ex);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is an optional tax type code. It reads as DBNull.Value when unset and is stored as
        /// an int. Empty text clears it to DBNull.Value.
        /// </summary>
        public object TipoImpuesto
        {
            get
            {
                if (_TipoImpuesto == null)
                    return DBNull.Value;
                return _TipoImpuesto;
            }
            set
            {
                try
                {
                    // A description of a Tipos.TipoImpuesto member can be given in place of its
                    // code. A lookup failure keeps the original value.
                    value = Tipos.GetValueFromDescription<Tipos.TipoImpuesto>(value.ToString());
                }
                catch { }

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.TipoImpuesto), value))
                {
                    value = ((int)(Tipos.TipoImpuesto)value).ToString();
                }
                else
                {
                    // Non-numeric text passes through this block without an error. It is rejected
                    // only later, when Int16.Parse fails inside the try below.
                    if (int.TryParse(value.ToString(), out int IntValue))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.TipoImpuesto), ((Tipos.TipoImpuesto)IntValue).ToString()))
                            throw new Exception("El tipo de impuesto no corresponde a ninguno de los códigos disponibles");
                    }
                }
                int length = 1;
                if (value == null)
                {
                    _TipoImpuesto = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TipoImpuesto = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TipoImpuesto = DBNull.Value;
                }
                else
                {
                    // The one-character limit means only single-digit codes are stored. The
                    // membership check above only ensures the number is a named member.
                    if (value.ToString().Length > length)
                        throw new Exception("El tipo de impuesto no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            int intValue = Int16.Parse(value.ToString());


                            if (intValue < 0)
                                throw new Exception("El tipo de impuesto no debe ser menor que cero.");

                            _TipoImpuesto = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El tipo de impuesto debe ser numérico, entero y menor a 32000", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the tax rate. Unlike the amount fields, it is kept as a string using '.' as the
        /// decimal point, with at most three integer and two fractional characters, or as
        /// DBNull.Value.
        /// </summary>
        public object TasaImpuesto
        {
            get
            {
                if (_TasaImpuesto == null)
                    return DBNull.Value;
                return _TasaImpuesto;
            }
            set
            {
                int IntegerLength = 0;
                int FractionsLength = 0;
                int MaxIntegerLength = 3;
                int MaxFractionsLength = 2;

                string IntegerMessage = "La tasa de impuestos no puede tener más de " + MaxIntegerLength + " enteros.";
                string FractionsMessage = "La tasa de impuestos no puede tener más de " + MaxFractionsLength + " decimales";
                string NoNumeric = "La tasa de impuestos debe ser numérica.";
                string Negative = "La tasa de impuestos no puede ser menor que cero.";

                // Every '.' is first replaced with the configured separator, so "19.5" and "19,5"
                // end up as the same text when Helper.Separador is ",". The ?. keeps null as null.
                value = value?.ToString().Replace(".", separador);
                // Convert.ToString(null) returns an empty string, so a null value still yields one
                // empty part here, and the null test further down still works. Every character of
                // separador acts as a split point.
                string[] Parts = Convert.ToString(value).Split(separador.ToCharArray());

                if(Parts.GetLength(0) > 0)
                    IntegerLength = Parts[0].Length;
                if (Parts.GetLength(0) > 1)
                    FractionsLength = Parts[1].Length;

                if (value == null)
                {
                    _TasaImpuesto = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TasaImpuesto = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TasaImpuesto = DBNull.Value;
                }
                else
                {
                    // The counts are character counts on the split text. With separator ",",
                    // "19,50" has integer length 2 and fraction length 2 and passes. "1234" fails
                    // on integers, and "-123" also fails on integers, because the minus sign
                    // counts as one of the three.
                    if (IntegerLength > MaxIntegerLength)
                        throw new Exception(IntegerMessage);
                    else if (FractionsLength > MaxFractionsLength)
                        throw new Exception(FractionsMessage);
                    else
                    {
                        try
                        {
                            // decimal.Parse uses the current culture, so this works only when that
                            // culture's decimal separator matches the separator inserted above.
                            // Otherwise the parse throws FormatException and the NoNumeric message
                            // is used.
                            decimal decimalValue = decimal.Parse(value.ToString());
                            if(decimalValue < 0)
                                {
                                    // This is a plain Exception and not a FormatException, so the
                                    // catch below does not handle it. It reaches the caller with
                                    // the Negative message directly.
                                    throw new Exception(Negative);
                                }
                            // The decimal is formatted back and the separator is turned back into
                            // '.'. decimal keeps its scale, so with separator "," the input "5,50"
                            // is stored as "5.50", not "5.5".
                            _TasaImpuesto = decimalValue.ToString().Replace(separador, ".");
                        }
                        catch (FormatException)
                        {
                            throw new Exception(NoNumeric);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is free text of up to ten characters for the internal number. It reads as
        /// DBNull.Value when unset. null, "null", DBNull.Value and "" all clear it.
        /// </summary>
        public object NumeroInterno
        {
            get
            {
                if (_NumeroInterno == null)
                    return DBNull.Value;
                return _NumeroInterno;
            }
            set
            {
                int length = 10;
                if (value == null)
                {
                    _NumeroInterno = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _NumeroInterno = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    _NumeroInterno = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El número interno no puede tener más de " + length + " carácteres");
                    else
                    {                       
                            // Trimming happens after the length test. So " 123456789 " (eleven
                            // characters) is rejected even though its trimmed form has nine.
                            _NumeroInterno = value.ToString().Trim();
                        
                    }
                }
            }
        }
        /// <summary>
        /// This is an optional periodic-service indicator coded by Tipos.IndicadorServicio and
        /// stored as an int. Its setter has the same shape as TipoImpuesto, including letting
        /// non-numeric text fail only at Int16.Parse.
        /// </summary>
        public object IndicadorServicioPeriodico
        {
            get
            {
                if (_IndicadorServicioPeriodico == null)
                    return DBNull.Value;
                return _IndicadorServicioPeriodico;
            }
            set
            {
                try
                {
                    // A description of a Tipos.IndicadorServicio member is mapped to that member
                    // when the lookup succeeds. Any failure is ignored.
                    value = Tipos.GetValueFromDescription<Tipos.IndicadorServicio>(value.ToString());
                }
                catch { }
                
                

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.IndicadorServicio), value))
                {
                    value = ((int)(Tipos.IndicadorServicio)value).ToString();
                }
                else
                {
                    if (int.TryParse(value.ToString(), out int IntValue))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.IndicadorServicio), ((Tipos.IndicadorServicio)IntValue).ToString()))
                            throw new Exception("El indicador de servicio no corresponde a ninguno de los códigos disponibles");
                    }
                }
                int length = 1;
                if (value == null)
                {
                    _IndicadorServicioPeriodico = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _IndicadorServicioPeriodico = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _IndicadorServicioPeriodico = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El indicador de servicio periodico no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // The code is stored as an int. Parse failures and the negative check
                            // are both wrapped into the "numérico, entero" message.
                            int intValue = Int16.Parse(value.ToString());


                            if (intValue < 0)
                                throw new Exception("El indicador de servicio periodico no debe ser menor que cero.");

                            _IndicadorServicioPeriodico = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El indicador de servicio periodico debe ser numérico, entero y menor a 32000", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the document date, stored as text in yyyy-MM-dd form. Reading it while unset
        /// writes DBNull.Value into the field.
        /// </summary>
        public object FechaDocumento
        {
            get
            {
                if (_FechaDocumento == null)
                {
                    _FechaDocumento = DBNull.Value;
                }
                return _FechaDocumento;
            }
            set
            {
                if (value == null)
                {
                    _FechaDocumento = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    _FechaDocumento = DBNull.Value;
                }
                else if (value == DBNull.Value | value.Equals("null"))
                {
                    _FechaDocumento = DBNull.Value;
                }
                else
                {
                    try
                    {
                        // DateTime.Parse reads the text with the current culture's date rules, and
                        // any time of day is dropped by the format. Text that DateTime.Parse
                        // cannot read is wrapped into the "formato datetime" message.
                        _FechaDocumento = DateTime.Parse(value.ToString()).ToString("yyyy-MM-dd");
                    }
                    catch(Exception ex)
                    {
                        throw new Exception("La fecha del documento debe estar en formato datetime",ex);
                    }
                    
                }
            }
        }
        /// <summary>
        /// This is an optional yes/no flag for a sale without cost, coded by Tipos.IndicadorSINO
        /// and stored as an int. Empty text clears it to DBNull.Value.
        /// </summary>
        public object VentaSinCosto
        {
            get
            {
                if (_VentaSinCosto == null)
                    return DBNull.Value;
                return _VentaSinCosto;
            }
            set
            {
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.IndicadorSINO>(value.ToString());
                }
                catch { }
                
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.IndicadorSINO), value))
                {
                    value = ((int)(Tipos.IndicadorSINO)value).ToString();
                }
                else
                {
                    // As in Operacion, non-numeric text that is not a member name is rejected
                    // right here with the "no es numérico" message.
                    if (int.TryParse(value.ToString(), out int IntValue))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.IndicadorSINO), ((Tipos.IndicadorSINO)IntValue).ToString()))
                            throw new Exception("El indicador de venta sin costo no corresponde a ninguno de los códigos disponibles");
                    }
                    else
                        throw new Exception("El valor de El indicador de venta sin costo proporcionado no es numérico");


                }
                int length = 1;
                if (value == null)
                {
                    _VentaSinCosto = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _VentaSinCosto = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _VentaSinCosto = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El indicador de venta sin costo no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // The parsed single digit is stored as an int. A failure in this try
                            // produces the "numérico, entero" message, with the original error
                            // kept as the inner exception.
                            int intValue = Int16.Parse(value.ToString());


                            if (intValue < 0)
                                throw new Exception("El indicador de venta sin costo no debe ser menor que cero.");

                            _VentaSinCosto = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El indicador de venta sin costo debe ser numérico, entero y menor a 32000", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Branch code of up to 9 digits. The 9-character limit keeps it inside the Int32 range.
        /// </summary>
        public object CodigoSucursal
        {
            // The getter only substitutes DBNull.Value for an unset field and does not write it
            // back.
            get
            {
                if (_CodigoSucursal == null)
                    return DBNull.Value;
                return _CodigoSucursal;
            }
            set
            {
                int length = 9;
                if (value == null)
                {
                    _CodigoSucursal = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _CodigoSucursal = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _CodigoSucursal = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El código de la sucursal no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // A negative result throws inside the try and is rewrapped. For
                            // example, "-7" ends with the "2147 millones" message, and "menor que
                            // cero" is kept as the inner exception.
                            int intValue = Int32.Parse(value.ToString());

                            if (intValue < 0)
                                throw new Exception("El código de la sucursal no debe ser menor que cero.");

                            _CodigoSucursal = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El código de la sucursal debe ser numérico, entero y menor a 2147 millones", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the associated tax ID as text of up to ten characters. Reading it while unset
        /// writes DBNull.Value into the field.
        /// </summary>
        public object RutAsociado
        {
            get
            {
                if (_RutAsociado == null)
                {
                    _RutAsociado = DBNull.Value;
                }
                return _RutAsociado;
            }
            set
            {
                int length = 10;
                if (value == null)
                {
                    _RutAsociado = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _RutAsociado = DBNull.Value;
                }
                else
                {
                    // Empty text is an error here, unlike NumeroInterno or Nacionalidad, where it
                    // clears the field.
                    if (value.Equals(""))
                        throw new Exception("El rut del asociado no puede estar vacío.");
                    else if (value.ToString().Length > length)
                        throw new Exception("El rut del asociado no puede tener más de " + length + " carácteres");
                    else
                    {                        
                            // The value is stored as trimmed text with no digit or format check.
                            // Only the length of the untrimmed text is limited.
                            _RutAsociado = value.ToString().Trim();
                        
                    }
                }
            }
        }
        /// <summary>
        /// Company name. It is required only when the document type is not a TipoDTE member, which
        /// is checked against the type code set earlier. Unset for such a member, it reads as
        /// DBNull.Value.
        /// </summary>
        public object RazonSocial
        {
            // This getter reads _TipoDocumento directly, so when _RazonSocial is still null,
            // TipoDocumento must already have been assigned. Otherwise calling ToString on the
            // null field throws before any check runs.
            get
            {
                if (_RazonSocial == null)
                {
                    // When the document type holds DBNull.Value, its text is empty and TryParse
                    // fails, so no name is demanded. The check only applies to a parsed type that
                    // is not a TipoDTE member.
                    if (int.TryParse(_TipoDocumento.ToString(), out int IntTipoDoc))
                        if (!Enum.IsDefined(typeof(Tipos.TipoDTE), ((Tipos.TipoDTE)IntTipoDoc).ToString()))
                            throw new Exception("Debe ingresar el nombre o razón social cuando los documentos no son electrónicos");
                }
                return _RazonSocial ?? DBNull.Value;
            }
            set
            {
                int length = 50;
                if (value == null)
                {
                    _RazonSocial = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _RazonSocial = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    // The empty-string path never assigns the field. For a TipoDTE document type,
                    // it leaves any earlier name or null as it was. For any other parsed type, it
                    // throws.
                    if (int.TryParse(_TipoDocumento.ToString(), out int IntTipoDoc))
                        if (!Enum.IsDefined(typeof(Tipos.TipoDTE), ((Tipos.TipoDTE)IntTipoDoc).ToString()))
                            throw new Exception("Debe ingresar el nombre o razón social cuando los documentos no son electrónicos");

                }
                else if (value.ToString().Length > length)
                    _RazonSocial = value.ToString().Substring(0, length);
                else
                    _RazonSocial = value.ToString().Trim();
            }
        }
        /// <summary>
        /// This is the exempt amount, stored as a long. Unlike MontoNeto, negative values are
        /// accepted. Reading it while unset writes DBNull.Value into the field.
        /// </summary>
        public object MontoExento
        {
            get
            {
                if (_MontoExento == null)
                    _MontoExento = DBNull.Value;
                return _MontoExento;
            }
            set
            {
                // Eighteen digits always fit in Int64: 999,999,999,999,999,999 is below the Int64
                // maximum of about 9.22 × 10^18.
                int length = 18;
                if (value == null)
                {
                    _MontoExento = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoExento = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoExento = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto exento no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // Int64.Parse accepts a leading sign and surrounding whitespace but no
                            // decimal point or group separator. So "-150" is stored as -150, while
                            // "1,000" or "12.0" end in the "numérico y entero" message.
                            _MontoExento = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto exento debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the net amount, stored as a long of up to 18 characters. The getter substitutes
        /// DBNull.Value without writing it into the field.
        /// </summary>
        public object MontoNeto
        {
            get
            {
                if (_MontoNeto == null)
                    return DBNull.Value;
                return _MontoNeto;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoNeto = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoNeto = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoNeto = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto neto no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            Int64 intValue = Int64.Parse(value.ToString());

                            // Negative amounts are refused. Because this throw is inside the try,
                            // the caller sees the "numérico y entero" message with "menor que
                            // cero" as the inner exception.
                            if (intValue < 0)
                                throw new Exception("El monto neto no debe ser menor que cero.");

                            _MontoNeto = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto neto debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the foreign receiver identifier, free text of up to twenty characters, stored
        /// trimmed. null, "null", DBNull.Value and "" all clear it.
        /// </summary>
        public object IdentificadorReceptorExtranjero
        {
            get 
            {
                if (_IdentificadorReceptorExtranjero == null)
                    return DBNull.Value;
                return _IdentificadorReceptorExtranjero; 
            }
            set
            {
                int length = 20;
                if (value == null)
                {
                    _IdentificadorReceptorExtranjero = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _IdentificadorReceptorExtranjero = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    _IdentificadorReceptorExtranjero = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El identificador del receptor extrajero no puede tener más de " + length + " carácteres");
                    else
                    {
                        
                        _IdentificadorReceptorExtranjero = value.ToString().Trim();
                        
                    }
                }
            }
        }
        /// <summary>
        /// This is the recoverable VAT amount, stored as a long and refused when negative. Reading
        /// it while unset writes DBNull.Value into the field.
        /// </summary>
        public object MontoIVA
        {
            get
            {
                if (_MontoIVA == null)
                    _MontoIVA = DBNull.Value;
                return _MontoIVA;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVA = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVA = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVA = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del IVA recuperable no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // For example, "19000" is stored as the long 19000. " 19000 " is also
                            // accepted, because Int64.Parse allows surrounding whitespace, and the
                            // spaces count toward the 18-character limit.
                            Int64 intValue = Int64.Parse(value.ToString());

                            if(intValue < 0)
                                throw new Exception("El monto del IVA recuperable no debe ser menor que cero.");

                            _MontoIVA = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del IVA recuperable debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the foreigner's nationality, text of up to three characters, stored trimmed. The
        /// length is checked before trimming, so " AB " (four characters) is rejected.
        /// </summary>
        public object Nacionalidad
        {
            get
            {
                if (_Nacionalidad == null)
                    return DBNull.Value;
                return _Nacionalidad;
            }
            set
            {
                int length = 3;
                if (value == null)
                {
                    _Nacionalidad = DBNull.Value;
                }
                else if (value.Equals("null") | value == DBNull.Value)
                {
                    _Nacionalidad = DBNull.Value;
                }
                else if (value.Equals(""))
                {
                    _Nacionalidad = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("La nacionalidad del extranjero no puede tener más de " + length + " carácteres");
                    else
                    {

                        _Nacionalidad = value.ToString().Trim();

                    }
                }
            }
        }
        /// <summary>
        /// This is the net fixed-asset amount, stored as a long. There is no negative check, so
        /// values such as "-500" are kept as they are.
        /// </summary>
        public object MontoNetoActivoFijo
        {
            get
            {
                if (_MontoNetoActivoFijo == null)
                    return DBNull.Value;
                return _MontoNetoActivoFijo;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoNetoActivoFijo = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoNetoActivoFijo = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoNetoActivoFijo = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto neto del activo fijo no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoNetoActivoFijo = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto neto del activo fijo debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the reference document type, validated against Tipos.TipoDT like TipoDocumento
        /// but optional. Empty text clears it to DBNull.Value. FolioDocumentoReferencia reads this
        /// property to decide whether a reference folio is required.
        /// </summary>
        public object TipoDocumentoReferencia
        {
            get
            {
                if (_TipoDocumentoReferencia == null)
                    return DBNull.Value;
                return _TipoDocumentoReferencia;
            }
            set
            {
                try
                {
                    value = Tipos.GetValueFromDescription<Tipos.TipoDT>(value.ToString());
                }
                catch { }

                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.TipoDT), value))
                {
                    value = ((int)(Tipos.TipoDT)value).ToString();
                }
                else
                {
                    // Non-numeric text is not rejected here. It fails later at Int16.Parse with
                    // the "menor a 32000" message.
                    if (int.TryParse(value.ToString(), out int IntValue))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.TipoDT), ((Tipos.TipoDT)IntValue).ToString()))
                            throw new Exception("El tipo de documento no corresponde a ninguno de los códigos disponibles");
                    }
                }
                int length = 3;
                if (value == null)
                {
                    _TipoDocumentoReferencia = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TipoDocumentoReferencia = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TipoDocumentoReferencia = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El tipo de documento de referencia no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // Int16 is enough because the length limit of three characters caps
                            // the value at 999. The code is stored widened to int.
                            int intValue = Int16.Parse(value.ToString());


                            if (intValue < 0)
                                throw new Exception("El tipo de documento de referencia no debe ser menor que cero.");

                            _TipoDocumentoReferencia = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El tipo de documento de referencia debe ser numérico, entero y menor a 32000", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This is the fixed-asset VAT amount, stored as a long and refused when negative. The
        /// negative error is wrapped like the others inside the try.
        /// </summary>
        public object MontoIVAActivoFijo
        {
            get
            {
                if (_MontoIVAActivoFijo == null)
                    return DBNull.Value;
                return _MontoIVAActivoFijo;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVAActivoFijo = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVAActivoFijo = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVAActivoFijo = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del IVA en activo fijo no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            Int64 intValue = Int64.Parse(value.ToString());

                            if(intValue < 0)
                                throw new Exception("El monto del IVA en activo fijo no debe ser menor que cero.");
                            
                            _MontoIVAActivoFijo = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del IVA en activo fijo debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the reference folio, stored as a long. It is required whenever
        /// TipoDocumentoReferencia holds a value, and that rule is checked both on read and when
        /// empty text is assigned.
        /// </summary>
        public object FolioDocumentoReferencia
        {
            get
            {
                if (_FolioDocumentoReferencia == null)
                    _FolioDocumentoReferencia = DBNull.Value;
                // DBNull.Value.ToString() is the empty string, so an unset folio counts as empty.
                // An unset reference type also reads as DBNull and gives "", so the exception
                // fires only when a folio is missing and a reference type is present. The getter
                // also writes DBNull.Value into the field on first read.
                if (_FolioDocumentoReferencia.ToString() == string.Empty)
                    if (TipoDocumentoReferencia.ToString() != string.Empty)
                        throw new Exception("El folio del documento de referencia no puede estar vacío cuando el tipo de documento de referencia no es vacio.");
                return _FolioDocumentoReferencia;
            }
            set
            {
                int length = 10;
                if (value == null)
                {
                    _FolioDocumentoReferencia = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _FolioDocumentoReferencia = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    // This path never assigns the field. With no reference type set, empty text
                    // leaves any earlier folio in place. Assigning the reference type before the
                    // folio decides whether this throws.
                    if (TipoDocumentoReferencia.ToString() != string.Empty)
                        throw new Exception("El folio del documento de referencia no puede estar vacío cuando el tipo de documento de referencia no es vacio.");
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El folio del documento de referencia no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // Ten characters cover folios up to 9,999,999,999. Negative values are
                            // refused through the wrapped exception below, like NumeroDocumento.
                            Int64 intValue = Int64.Parse(value.ToString());
                            
                            if(intValue<0)
                                throw new Exception("El folio del documento de referencia no debe ser menor que cero.");
                            
                            _FolioDocumentoReferencia = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El folio del documento de referencia debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is an optional list of non-recoverable VAT entries. It may be null, and only the
        /// number of entries is limited.
        /// </summary>
        public List<LCV_TablaIVAnoRecuperable> TablaIVANoRecuperable
        {
            get { return _TablaIVANoRecuperable; }
            set 
            {
                // The count is checked only when a list is assigned. A list of exactly five
                // passes, six throws, and the entries themselves are not validated here.
                if (value!=null)
                    if (value.Count > 5)
                        throw new Exception("No pueden existir mas de 5 ocurrencias para la tabla de iva no recuperable");
                _TablaIVANoRecuperable = value; 
            }
        }
        /// <summary>
        /// This is the common-use VAT amount, stored as a long with no negative check. Empty, null
        /// and "null" all map to DBNull.Value.
        /// </summary>
        public object MontoIVAUsoComun
        {
            get
            {
                if (_MontoIVAUsoComun == null)
                    return DBNull.Value;
                return _MontoIVAUsoComun;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVAUsoComun = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVAUsoComun = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVAUsoComun = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del IVA uso comun no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVAUsoComun = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del IVA uso comun debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is an optional list of other taxes and surcharges. Unlike the other two lists, it
        /// has no count limit, and null is stored as is.
        /// </summary>
        public List<LCV_TablaImpuestosRecargos> TablaImpuestosRecargos
        {
            get { return _TablaImpuestosRecargos; }
            set 
            {
                _TablaImpuestosRecargos = value; 
            }
        }
        /// <summary>
        /// This is the late VAT amount, stored as a long with no negative check. For example, "1e3"
        /// is refused because Int64.Parse does not accept an exponent.
        /// </summary>
        public object MontoIVAFueraPlazo
        {
            get
            {
                if (_MontoIVAFueraPlazo == null)
                    return DBNull.Value;
                return _MontoIVAFueraPlazo;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVAFueraPlazo = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVAFueraPlazo = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVAFueraPlazo = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del IVA fuera de plazo no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVAFueraPlazo = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del IVA fuera de plazo debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the own VAT amount. It is one of the few amounts that refuses negatives, and it
        /// stores a long.
        /// </summary>
        public object MontoIVAPropio
        {
            get
            {
                if (_MontoIVAPropio == null)
                    return DBNull.Value;
                return _MontoIVAPropio;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVAPropio = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVAPropio = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVAPropio = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto IVA propio no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            Int64 intValue = Int64.Parse(value.ToString());
                            
                            // For example, "-1" passes the length check and parses, then throws
                            // here. The catch turns it into the "numérico y entero" message.
                            if(intValue<0)
                                throw new Exception("El monto IVA propio no debe ser menor que cero.");
                            
                            _MontoIVAPropio = intValue;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto IVA propio debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the third-party VAT amount, stored as a long. Negative values are accepted.
        /// </summary>
        public object MontoIVATerceros
        {
            get
            {
                if (_MontoIVATerceros == null)
                    return DBNull.Value;
                return _MontoIVATerceros;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVATerceros = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVATerceros = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVATerceros = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto IVA a terceros no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVATerceros = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto IVA a terceros debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the amount without credit right, stored as a long. Negatives are accepted, and a
        /// leading "+" is also allowed by Int64.Parse.
        /// </summary>
        public object MontoSinDerechoCredito
        {
            get
            {
                if (_MontoSinDerechoCredito == null)
                    return DBNull.Value;
                return _MontoSinDerechoCredito;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoSinDerechoCredito = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoSinDerechoCredito = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoSinDerechoCredito = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto sin derecho a credito no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoSinDerechoCredito = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto sin derecho a credito debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the amount labelled Ley18211, stored as a long of up to 18 characters, with
        /// negatives accepted.
        /// </summary>
        public object MontoLey18211
        {
            get
            {
                if (_MontoLey18211 == null)
                    return DBNull.Value;
                return _MontoLey18211;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoLey18211 = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoLey18211 = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoLey18211 = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto Ley 18211 no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoLey18211 = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto Ley 18211 debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the total amount, stored as a long. No cross-check against the other amounts is
        /// made here. Each field is validated on its own.
        /// </summary>
        public object MontoTotal
        {
            get
            {
                if (_MontoTotal == null)
                    return DBNull.Value;
                return _MontoTotal;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoTotal = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoTotal = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoTotal = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto total no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            // A boxed number is converted through ToString, so a long 2500 is
                            // stored as 2500, while a decimal 2500.5 gives "2500.5" and is
                            // rejected by Int64.Parse.
                            _MontoTotal = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto total debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the non-withheld VAT amount, stored as a long with no negative check.
        /// </summary>
        public object MontoIVANoRetenido
        {
            get
            {
                if (_MontoIVANoRetenido == null)
                    return DBNull.Value;
                return _MontoIVANoRetenido;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVANoRetenido = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVANoRetenido = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVANoRetenido = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del IVA no retenido no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVANoRetenido = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del IVA no retenido debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the cigar tobacco total, stored as a long. Empty, null and "null" all give
        /// DBNull.Value.
        /// </summary>
        public object TotalTabacoPuros
        {
            get
            {
                if (_TotalTabacoPuros == null)
                    return DBNull.Value;
                return _TotalTabacoPuros;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _TotalTabacoPuros = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TotalTabacoPuros = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TotalTabacoPuros = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El total de los tabacos en puro no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _TotalTabacoPuros = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El total de los tabacos en puro debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the cigarette tobacco total, stored as a long with the same 18-character limit.
        /// Negatives are accepted.
        /// </summary>
        public object TotalTabacoCigarrillos
        {
            get
            {
                if (_TotalTabacoCigarrillos == null)
                    return DBNull.Value;
                return _TotalTabacoCigarrillos;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _TotalTabacoCigarrillos = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TotalTabacoCigarrillos = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TotalTabacoCigarrillos = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El total de los tabacos cigarrillos no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _TotalTabacoCigarrillos = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El total de los tabacos cigarrillos debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Total withheld VAT.
        /// </summary>
        public object MontoIVARetenidoTotal
        {
            // The getter substitutes DBNull.Value without storing it. The setter accepts signed
            // integers of up to 18 characters and stores a long.
            get
            {
                if (_MontoIVARetenidoTotal == null)
                    return DBNull.Value;
                return _MontoIVARetenidoTotal;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVARetenidoTotal = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVARetenidoTotal = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVARetenidoTotal = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto de IVA retenido total no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVARetenidoTotal = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto de IVA retenido total debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the processed-tobacco total, stored as a long. A value of nineteen characters is
        /// refused by the length check before parsing.
        /// </summary>
        public object TotalTabacosElaborados
        {
            get
            {
                if (_TotalTabacosElaborados == null)
                    return DBNull.Value;
                return _TotalTabacosElaborados;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _TotalTabacosElaborados = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _TotalTabacosElaborados = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _TotalTabacosElaborados = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El total de los tabacos elaborados no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _TotalTabacosElaborados = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El total de los tabacos elaborados debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the partial withheld VAT amount. As with MontoExento and MontoIVA, reading it
        /// while unset writes DBNull.Value into the field.
        /// </summary>
        public object MontoIVARetenidoParcial
        {
            get
            {
                if (_MontoIVARetenidoParcial == null)
                    _MontoIVARetenidoParcial = DBNull.Value;
                return _MontoIVARetenidoParcial;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoIVARetenidoParcial = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoIVARetenidoParcial = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoIVARetenidoParcial = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto total de IVA retenido parcial no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoIVARetenidoParcial = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto total de IVA retenido parcial debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the vehicle tax amount, stored as a long with negatives accepted. Whitespace
        /// around the digits is allowed but counts toward the length.
        /// </summary>
        public object ImpuestoVehiculos
        {
            get
            {
                if (_ImpuestoVehiculos == null)
                    return DBNull.Value;
                return _ImpuestoVehiculos;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _ImpuestoVehiculos = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _ImpuestoVehiculos = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _ImpuestoVehiculos = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El impuesto a los vehiculos no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _ImpuestoVehiculos = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El impuesto a los vehiculos debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the construction-company credit amount, stored as a long. Any parse failure is
        /// rewrapped with the field's own message.
        /// </summary>
        public object CreditoEmpresasConstructoras
        {
            get
            {
                if (_CreditoEmpresasConstructoras == null)
                    return DBNull.Value;
                return _CreditoEmpresasConstructoras;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _CreditoEmpresasConstructoras = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _CreditoEmpresasConstructoras = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _CreditoEmpresasConstructoras = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El credito para empresas constructoras no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _CreditoEmpresasConstructoras = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El credito para empresas constructoras debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the container deposit guarantee amount, stored as a long with no negative check.
        /// </summary>
        public object GarantiaEnvases
        {
            get
            {
                if (_GarantiaEnvases == null)
                    return DBNull.Value;
                return _GarantiaEnvases;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _GarantiaEnvases = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _GarantiaEnvases = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _GarantiaEnvases = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("La garantía por depositos de envases no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _GarantiaEnvases = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("La garantía por depositos de envases debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is an optional list of settlements. It may be null, and assignment is refused for
        /// more than twenty entries.
        /// </summary>
        public List<LCV_TablaLiquidaciones> TablaLiquidaciones
        {
            get { return _TablaLiquidaciones; }
            set 
            {
                // The limit is checked only on assignment. Twenty entries pass and twenty-one
                // throw, and entries added to the same list afterwards are not counted.
                if (value != null)
                    if (value.Count > 20)
                        throw new Exception("No pueden existir mas 20 ocurrencias para la tabla de liquidaciones");
                _TablaLiquidaciones = value; 
            }
        }
        /// <summary>
        /// This is the non-billable amount, stored as a long. Empty text clears it to DBNull.Value.
        /// </summary>
        public object MontoNoFacturable
        {
            get
            {
                if (_MontoNoFacturable == null)
                    return DBNull.Value;
                return _MontoNoFacturable;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoNoFacturable = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoNoFacturable = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoNoFacturable = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto no facturable no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoNoFacturable = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto no facturable debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the period amount, stored as a long with the usual 18-character limit and no
        /// sign restriction.
        /// </summary>
        public object MontoPeriodo
        {
            get
            {
                if (_MontoPeriodo == null)
                    return DBNull.Value;
                return _MontoPeriodo;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoPeriodo = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoPeriodo = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoPeriodo = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto del periodo no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoPeriodo = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto del periodo debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the exempt amount for domestic tickets, stored as a long. Negatives are
        /// accepted.
        /// </summary>
        public object MontoExentoPasajesNacionales
        {
            get
            {
                if (_MontoExentoPasajesNacionales == null)
                    return DBNull.Value;
                return _MontoExentoPasajesNacionales;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoExentoPasajesNacionales = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoExentoPasajesNacionales = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoExentoPasajesNacionales = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto por las ventas de pasajes nacionales no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoExentoPasajesNacionales = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto por las ventas de pasajes nacionales debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// This is the exempt amount for international tickets, stored as a long. Empty, null and
        /// "null" map to DBNull.Value.
        /// </summary>
        public object MontoExentoPasajesInternacionales
        {
            get
            {
                if (_MontoExentoPasajesInternacionales == null)
                    return DBNull.Value;
                return _MontoExentoPasajesInternacionales;
            }
            set
            {
                int length = 18;
                if (value == null)
                {
                    _MontoExentoPasajesInternacionales = DBNull.Value;
                }
                else if (value.ToString().Equals("null"))
                {
                    _MontoExentoPasajesInternacionales = DBNull.Value;
                }
                else if (value.ToString().Equals(""))
                {
                    _MontoExentoPasajesInternacionales = DBNull.Value;
                }
                else
                {
                    if (value.ToString().Length > length)
                        throw new Exception("El monto por la venta de pasajes internacionales no puede tener más de " + length + " dígitos.");
                    else
                    {
                        try
                        {
                            _MontoExentoPasajesInternacionales = Int64.Parse(value.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("El monto por la venta de pasajes internacionales debe ser numérico y entero.", ex);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The separator comes from Helper.Separador when the instance is created. Field
        /// initializers run before any property is set, so TasaImpuesto can always use it to split
        /// and reformat the rate.
        /// </summary>
        private string separador = Helper.Separador;
    }
}
