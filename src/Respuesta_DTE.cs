/*
 * Validates and normalizes the fields of DTE response records, one value at a time through
 * property setters. There are three classes: one for the reception result of an envelope, one for
 * the result of a single document, and one for each included-document row, which the envelope
 * class keeps in its RecepcionDTE list. Apart from that list, every property is typed object, and
 * most setters turn null and the text "null" into DBNull.Value. They also enforce length and sign
 * limits, parse numbers into int or long, write dates as yyyy-MM-dd text, and throw Exception with
 * a Spanish message on bad input. State setters accept a description, a member name or a numeric
 * code from enums in Tipos and store the numeric code. Each gloss setter reads the state already
 * stored, so the state must be assigned before its gloss.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Services;

namespace dte
{
    /// <summary>
    /// Holds the reception result of one envelope. Each setter validates its own value. There are
    /// two rules across fields: GlosaEstadoRecepcion needs EstadoRecepcionEnvio to be set first,
    /// and RecepcionDTE refuses to create its list once NumeroDocumentos holds a value.
    /// </summary>
    public class RespuestaDTE_RespuestaEnvios
    {
        /// <summary>
        /// Stays null until RecepcionDTE is first read or assigned.
        /// </summary>
        List<TablaDocumentosIncluidosEnvio> _RecepcionDTE;
        /// <summary>
        /// Name of the received file. The getter turns both a never-set field and a cleared one
        /// into DBNull.Value, the value ADO.NET uses for a database NULL, so callers never get a C#
        /// null back.
        /// </summary>
        public object NombreArchivo {
            get { if (this._NombreArchivo == null) { return DBNull.Value; } else { return this._NombreArchivo; } }
            set
            {
                var maximo = 80;
                // The null test must come first, because every later line calls a method on value
                // and would throw NullReferenceException on null.
                if (value == null) { this._NombreArchivo = DBNull.Value; return; }
                // object.Equals is used here, so only an actual string "null" clears the field.
                // Other objects whose text is "null" go on to the checks below.
                if (value.Equals("null") | value == DBNull.Value) { this._NombreArchivo = DBNull.Value; return; }
                // Only the exact empty string is refused. Text made only of spaces passes this
                // check and the length check, and after Trim the stored name is empty.
                if (value.Equals("")) throw new Exception("El nombre del archivo recibido no puede estar vacío.");
                // The limit is checked before Trim, so surrounding blanks count: 78 characters
                // with two spaces on each side makes 82 and is refused.
                if (value.ToString().Length > maximo) throw new Exception("El nombre del archivo recibido no puede tener más de " + maximo.ToString() + " carácteres");
                this._NombreArchivo = value.ToString().Trim();
            }
        } object _NombreArchivo;
        public object FechaRecepcionEnvio
        {
            // When the field was never set, the first read stamps the server's current local time
            // and keeps it, so later reads return the same text instead of a fresh time. After
            // null is assigned, the field holds DBNull.Value, which is returned as is and gets no
            // timestamp.
            get { if (this._FechaRecepcionEnvio == null) { this._FechaRecepcionEnvio = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); } return this._FechaRecepcionEnvio; }
            set
            {
                if (value == null) { this._FechaRecepcionEnvio = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La fecha de recepción del envio no puede estar vacía.");
                // DBNull.Value and "null" are tested only after the empty-string check.
                // DBNull.Value is not equal to "", so it reaches this line and clears the field.
                if (value == DBNull.Value | value.Equals("null")) { this._FechaRecepcionEnvio = DBNull.Value; return; }
                // Day and month are read day first, whatever the server's culture. The stored text
                // always includes the time. For example, "05-03-2024 14:20" becomes
                // "2024-03-05T14:20:00".
                try { this._FechaRecepcionEnvio = Helper.LeerFecha(value).ToString("yyyy-MM-ddTHH:mm:ss"); }
                catch
                {
                    // Any exception from Helper.LeerFecha, whatever its cause, is replaced by this
                    // one, so callers see only the format message.
                    throw new Exception("La fecha de recepción del envio debe estar en formato dd-mm-aaaa");
                }
            }
        } object _FechaRecepcionEnvio;
        /// <summary>
        /// Code of the envelope, stored as a boxed long and returned that way by the getter.
        /// </summary>
        public object CodigoEnvio
        {
            get { if (this._CodigoEnvio == null) { return DBNull.Value; } else { return this._CodigoEnvio; } }
            set
            {
                var maximo = 10;
                // Input longer than 10 characters is cut to its last 10 before any other check.
                // For example, 123456789012 becomes "3456789012" and is stored as 3456789012. The
                // string "null" has 4 characters and is not affected.
                if (value != null && value.ToString().Length > maximo) value = value.ToString().Substring(value.ToString().Length - maximo,maximo);
                if (value == null) { this._CodigoEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._CodigoEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El código del envío no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El código del envío no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    if (value.ToString().Length > maximo) value = value.ToString().Substring(value.ToString().Length - maximo);
                    // Any 10-digit text fits, because 9999999999 is far below long.MaxValue.
                    // Letters or a decimal point make long.Parse fail and end in the catch below.
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El código del envío no debe ser menor que cero.");
                    this._CodigoEnvio = i;
                }
                catch { throw new Exception("El código del envío debe ser numérico y entero."); }
            }
        } object _CodigoEnvio;
        public object IDEnvio {
            get { if (this._IDEnvio == null) { return DBNull.Value; } else { return this._IDEnvio; } }
            set {
                var maximo = 80;
                if (value == null) { this._IDEnvio = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._IDEnvio = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El ID del envio no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El ID del envio no puede tener más de " + maximo.ToString() + " carácteres");
                // Spaces become hyphens before Trim runs, so leading or trailing spaces turn into
                // hyphens as well, and Trim only strips other whitespace such as tabs or line
                // breaks. For example, " ENV 7" is stored as "-ENV-7".
                this._IDEnvio = value.ToString().Replace(" ", "-").Trim();
            }
        } object _IDEnvio;
        public object Digest
        {
            get { if (this._Digest == null) { return DBNull.Value; } else { return this._Digest; } }
            set
            {
                var maximo = 30;
                if (value == null) { this._Digest = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._Digest = DBNull.Value; return; }
                // Unlike the other text fields, an empty digest clears the field instead of
                // throwing, so this value may be left out.
                if (value.Equals("")) { this._Digest = DBNull.Value; return; }
                // The limit is 30 characters, counted before Trim, as with the other text fields.
                if (value.ToString().Length > maximo) throw new Exception("El digest del envio no puede tener más de " + maximo.ToString() + " carácteres");
                this._Digest = value.ToString().Trim();
            }
        } object _Digest;
        /// <summary>
        /// RUT text of up to 10 characters, counted before Trim. Only length and emptiness are
        /// checked here, not the content.
        /// </summary>
        public object RutEmisor {
            get { if (this._RutEmisor == null) { return DBNull.Value; } else { return this._RutEmisor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del emisor del envio no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del emisor del envio no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutEmisor = value.ToString().Trim();
            }
        } object _RutEmisor;
        /// <summary>
        /// Same rules as RutEmisor: null or "null" clears the field, an empty string throws, and
        /// more than 10 characters throws.
        /// </summary>
        public object RutReceptor {
            get { if (this._RutReceptor == null) { return DBNull.Value; } else { return this._RutReceptor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del receptor no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del receptor no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutReceptor = value.ToString().Trim();
            }
        } object _RutReceptor;
        /// <summary>
        /// Reception state of the envelope, stored as the numeric code of a
        /// Tipos.EstadoRecepcionEnvio member. The setter accepts a description, a member name, a
        /// member or a number, and reduces each to digit text before the shared numeric checks.
        /// </summary>
        public object EstadoRecepcionEnvio
        {
            get { if (this._EstadoRecepcionEnvio == null) { return DBNull.Value; } else { return this._EstadoRecepcionEnvio; } }
            set
            {
                // The input is first treated as a description and swapped for the matching member.
                // A null input makes value.ToString() throw. That exception, or any failure of the
                // lookup, is swallowed and value stays as it was.
                try { value = Tipos.GetValueFromDescription<Tipos.EstadoRecepcionEnvio>(value.ToString()); } catch { }
                // The else below belongs to the inner if. When EsValorVacio reports the value as
                // empty, neither branch runs, and the value goes straight to the null, "null" and
                // empty checks further down.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.EstadoRecepcionEnvio), value))
                {
                    // Enum.IsDefined compares a string with member names, so a name arrives here
                    // as text and is parsed into its member. A member, or a boxed int with a
                    // defined value, skips the parse.
                    if (value is string) value = Enum.Parse(typeof(Tipos.EstadoRecepcionEnvio), value.ToString());
                    // Unboxing the member as int gives its numeric code. The code is kept as text
                    // so that every accepted form meets the same checks below.
                    value = ((int)value).ToString();
                }
                else
                {
                    int i;
                    // Digit text such as "3" is not a member name, so it fails the IsDefined test
                    // above and lands here.
                    if (int.TryParse(value.ToString(), out i))
                    {
                        // Casting a number to the enum and calling ToString gives the member name
                        // when the number is defined, and just the digits otherwise. IsDefined on
                        // that text therefore passes only for defined codes, and a defined code
                        // stays as its digit text.
                        if (!Enum.IsDefined(typeof(Tipos.EstadoRecepcionEnvio), ((Tipos.EstadoRecepcionEnvio)i).ToString())) throw new Exception("El estado de recepcion del envio no corresponde a ninguno de los códigos disponibles");
                    }
                    else throw new Exception("El valor de El estado de recepcion del envio proporcionado no es numérico");
                }
                // From here on, value is digit text limited to 3 characters, so codes above 999
                // are out of range.
                var maximo = 3;
                if (value == null) { this._EstadoRecepcionEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("null") | value == DBNull.Value) { this._EstadoRecepcionEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El estado de la recepción del envío no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El estado de la recepción del envío no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    // The text is parsed through short and stored as a boxed int, so the getter
                    // returns an int.
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El estado de la recepción del envío no debe ser menor que cero.");
                    this._EstadoRecepcionEnvio = i;
                }
                catch { throw new Exception("El estado de la recepción del envío debe ser numérico, entero y menor a 32000"); }
            }
        } object _EstadoRecepcionEnvio;
        /// <summary>
        /// Free-text gloss for the envelope state, stored with the state's description in front.
        /// </summary>
        public object GlosaEstadoRecepcion {
            get { if (this._GlosaEstadoRecepcion == null) { return DBNull.Value; } else { return this._GlosaEstadoRecepcion; } }
            set
            {
                // The state must be set first. Its getter returns DBNull.Value when unset, and
                // DBNull.Value.ToString() is empty, which is what this test catches.
                if (this.EstadoRecepcionEnvio.ToString() == string.Empty) throw new Exception("No se puede guardar la glosa de un estado de recepcion que no se ha especificado.\nIndique el estado de recepcion del envio antes de continuar.");
                // The stored state is an int. Enum.Parse accepts its digit text as a numeric value
                // and returns the member whose description is used below.
                var estado = (Tipos.EstadoRecepcionEnvio)Enum.Parse(typeof(Tipos.EstadoRecepcionEnvio), this.EstadoRecepcionEnvio.ToString());
                // If the text does not already contain the state's description, the description
                // and ". " are put in front. With a description D, "faltan datos" becomes "D.
                // faltan datos", while "D: faltan datos" is kept as given. Only a real null skips
                // this step and clears the field.
                if (value != null && !value.ToString().Contains(Tipos.GetDescription(estado))) value = Tipos.GetDescription(estado) + ". " + value.ToString();
                // The limit is checked after the prefix is added. When the prefix is added, the
                // free text can be at most 256 minus the description length minus 2 characters.
                var maximo = 256;
                if (value == null) { this._GlosaEstadoRecepcion = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._GlosaEstadoRecepcion = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La glosa del estado de la recepción no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("La glosa del estado de la recepción no puede tener más de " + maximo.ToString() + " carácteres");
                this._GlosaEstadoRecepcion = value.ToString().Trim();
            }
        } object _GlosaEstadoRecepcion;
        /// <summary>
        /// Number of documents in the envelope, stored as a boxed int.
        /// </summary>
        public object NumeroDocumentos
        {
            get { if (this._NumeroDocumentos == null) { return DBNull.Value; } else { return this._NumeroDocumentos; } }
            set
            {
                var maximo = 4;
                if (value == null) { this._NumeroDocumentos = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._NumeroDocumentos = DBNull.Value; return; }
                // Unlike most numeric fields here, an empty value clears the count instead of
                // throwing.
                if (value.ToString().Equals("")) { this._NumeroDocumentos = DBNull.Value; return; }
                if (value.ToString().Length > maximo) throw new Exception("La cantidad de documentos incluidos en el envio no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    // Four characters allow at most 9999, well inside the range of short.Parse.
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("La cantidad de documentos incluidos en el envio no debe ser menor que cero.");
                    this._NumeroDocumentos = i;
                }
                catch { throw new Exception("La cantidad de documentos incluidos en el envio debe ser numérica, entera y menor a 32000"); }
            }
        } object _NumeroDocumentos;
        public List<TablaDocumentosIncluidosEnvio> RecepcionDTE        {
            // On the first read with no list assigned, an empty list is created only while
            // NumeroDocumentos is unset, since its DBNull.Value has empty text. Once a count is
            // set, reading before any list exists throws, so a caller who sets the count must
            // assign the list first. A list that already exists is returned without the check, and
            // rows added to it are kept.
            get { if (this._RecepcionDTE == null){if (this.NumeroDocumentos.ToString() != string.Empty){ throw new Exception("Si ha especificado el numero de documentos, debe incluir esos documentos en la tabla.");} this._RecepcionDTE=new List<TablaDocumentosIncluidosEnvio>() ;} ; return this._RecepcionDTE; }
            // Any list is accepted, including null. After null is assigned, the next read goes
            // through the check above again.
            set { this._RecepcionDTE = value; }
        }
    }
    /// <summary>
    /// Holds the result for a single document: type, folio, date, both RUTs, total amount, the
    /// envelope code, its state with a gloss, and a rejection or discrepancy code. GlosaEstadoDTE
    /// requires EstadoDTE to be set first; the other fields validate on their own.
    /// </summary>
    public class RespuestaDTE_RespuestaDocumentos
    {
        /// <summary>
        /// Type of the document, normalized the same way as EstadoRecepcionEnvio but against
        /// Tipos.TipoDTE. A description, name, member or defined number is stored as its int code
        /// of at most 3 digits.
        /// </summary>
        public object TipoDocumento {
            get { if (this._TipoDocumento == null) { return DBNull.Value; } else { return this._TipoDocumento; } }
            set
            {
                try { value = Tipos.GetValueFromDescription<Tipos.TipoDTE>(value.ToString()); } catch { }
                // As in the other state setters, the else pairs with the inner if, so empty values
                // skip both branches.
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.TipoDTE), value))
                {
                    if (value is string) value = Enum.Parse(typeof(Tipos.TipoDTE), value.ToString());
                    value = ((int)value).ToString();
                }
                else
                {
                    int i;
                    if (int.TryParse(value.ToString(), out i))
                    {
                        // Numbers with no TipoDTE member are refused here, even when they would
                        // pass the 3-digit limit below.
                        if (!Enum.IsDefined(typeof(Tipos.TipoDTE), ((Tipos.TipoDTE)i).ToString())) throw new Exception("El tipo de documento no corresponde a ninguno de los códigos disponibles");
                    }
                    else throw new Exception("El valor de El tipo de documento proporcionado no es numérico");
                }
                var maximo = 3;
                if (value == null) { this._TipoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("null") | value == DBNull.Value) { this._TipoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El tipo de documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El tipo de documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El tipo de documento no debe ser menor que cero.");
                    this._TipoDocumento = i;
                }
                catch { throw new Exception("El tipo de documento debe ser numérico, entero y menor a 32000"); }
            }
        } object _TipoDocumento;
        public object Folio {
            get { if (this._Folio == null) { return DBNull.Value; } else { return this._Folio; } }
            set
            {
                // Unlike CodigoEnvio, text longer than 10 characters is refused here rather than
                // cut to its last digits.
                var maximo = 10;
                if (value == null) { this._Folio = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._Folio = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El folio del documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El folio del documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    // Stored as a boxed long; any 10-digit folio fits.
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El folio del documento no debe ser menor que cero.");
                    this._Folio = i;
                }
                catch { throw new Exception("El folio del documento debe ser numérico y entero."); }
            }
        } object _Folio;
        public object FechaDocumento
        {
            get { if (this._FechaDocumento == null) { return DBNull.Value; } else { return this._FechaDocumento; } }
            set
            {
                // Null clears the field. The empty string is refused before the DBNull.Value and
                // "null" checks, which clear the field too.
                if (value == null) { this._FechaDocumento = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La fecha de emisión del documento no puede estar vacía.");
                if (value == DBNull.Value | value.Equals("null")) { this._FechaDocumento = DBNull.Value; return; }
                // Only the date part is stored. For example, "05-03-2024" becomes "2024-03-05"
                // whatever the culture. Any time in the input is dropped.
                try { this._FechaDocumento = Helper.LeerFecha(value).ToString("yyyy-MM-dd"); }
                catch
                {
                    // Every failure of the date parse ends here with the format message, whatever
                    // LeerFecha raised.
                    throw new Exception("La fecha de emisión del documento debe estar en formato dd-mm-aaaa");
                }
            }
        } object _FechaDocumento;
        /// <summary>
        /// Up to 10 characters, counted before Trim. Only length and emptiness are checked.
        /// </summary>
        public object RutEmisor {
            get { if (this._RutEmisor == null) { return DBNull.Value; } else { return this._RutEmisor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del emisor no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del emisor no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutEmisor = value.ToString().Trim();
            }
        } object _RutEmisor;
        /// <summary>
        /// Same rules as RutEmisor, with the message naming the receiver.
        /// </summary>
        public object RutReceptor {
            get { if (this._RutReceptor == null) { return DBNull.Value; } else { return this._RutReceptor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del receptor no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del receptor no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutReceptor = value.ToString().Trim();
            }
        } object _RutReceptor;
        public object MontoTotal
        {
            get { if (this._MontoTotal == null) { return DBNull.Value; } else { return this._MontoTotal; } }
            set
            {
                // At most 18 characters, so the largest accepted amount, 999999999999999999, still
                // fits in a long, whose maximum 9223372036854775807 has 19 digits.
                var maximo = 18;
                if (value == null) { this._MontoTotal = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._MontoTotal = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El monto total del DTE no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El monto total del DTE no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    // Amounts with decimals such as "1500.5" fail long.Parse and are refused, so
                    // totals are whole numbers.
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El monto total del DTE no debe ser menor que cero.");
                    this._MontoTotal = i;
                }
                catch { throw new Exception("El monto total del DTE debe ser numérico y entero."); }
            }
        } object _MontoTotal;
        public object CodigoEnvio
        {
            get { if (this._CodigoEnvio == null) { return DBNull.Value; } else { return this._CodigoEnvio; } }
            set
            {
                var maximo = 10;
                // Same cut as in the envelope class: more than 10 characters keeps the last 10.
                // For example, "00012345678901" is stored as 2345678901.
                if (value != null && value.ToString().Length > maximo) value = value.ToString().Substring(value.ToString().Length - maximo, maximo);
                if (value == null) { this._CodigoEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._CodigoEnvio = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El código del envio no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El código del envio no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El código del envio no debe ser menor que cero.");
                    this._CodigoEnvio = i;
                }
                catch { throw new Exception("El código del envio debe ser numérico y entero."); }
            }
        } object _CodigoEnvio;
        public object EstadoDTE {
            get { if (this._EstadoDTE == null) { return DBNull.Value; } else { return this._EstadoDTE; } }
            set
            {
                // Same description, name or number normalization as the other state setters, here
                // against Tipos.EstadoDTE.
                try { value = Tipos.GetValueFromDescription<Tipos.EstadoDTE>(value.ToString()); } catch { }
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.EstadoDTE), value))
                {
                    if (value is string) value = Enum.Parse(typeof(Tipos.EstadoDTE), value.ToString());
                    value = ((int)value).ToString();
                }
                else
                {
                    int i;
                    if (int.TryParse(value.ToString(), out i))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.EstadoDTE), ((Tipos.EstadoDTE)i).ToString())) throw new Exception("El estado del documento no corresponde a ninguno de los códigos disponibles");
                    }
                    else throw new Exception("El valor de El estado del documento proporcionado no es numérico");
                }
                // Codes are limited to 2 characters, so only defined codes of at most two digits
                // are stored.
                var maximo = 2;
                if (value == null) { this._EstadoDTE = DBNull.Value; return; }
                if (value.ToString().Equals("null") | value == DBNull.Value) { this._EstadoDTE = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El estado de un documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El estado de un documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El estado de un documento no debe ser menor que cero.");
                    this._EstadoDTE = i;
                }
                catch { throw new Exception("El estado de un documento debe ser numérico, entero y menor a 32000"); }
            }
        } object _EstadoDTE;
        public object GlosaEstadoDTE {
            get { if (this._GlosaEstadoDTE == null) { return DBNull.Value; } else { return this._GlosaEstadoDTE; } }
            set
            {
                // EstadoDTE must be set first, using the same empty-text test as the envelope
                // gloss.
                if (this.EstadoDTE.ToString() == string.Empty) throw new Exception("No se puede guardar la glosa de un estado de recepcion que no se ha especificado.\nIndique el estado de recepcion del documento antes de continuar.");
                var estado = (Tipos.EstadoDTE)Enum.Parse(typeof(Tipos.EstadoDTE), this.EstadoDTE.ToString());
                // The EstadoDTE description is put in front unless the text already contains it.
                // The 256-character limit below includes this prefix.
                if (value != null && !value.ToString().Contains(Tipos.GetDescription(estado))) value = Tipos.GetDescription(estado) + ". " + value.ToString();
                var maximo = 256;
                if (value == null) { this._GlosaEstadoDTE = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._GlosaEstadoDTE = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La glosa del estado DTE no puede estar vacía.");
                if (value.ToString().Length > maximo) throw new Exception("La glosa del estado DTE no puede tener más de " + maximo.ToString() + " carácteres");
                this._GlosaEstadoDTE = value.ToString().Trim();
            }
        } object _GlosaEstadoDTE;
        public object CodigoMotivoRechazoDiscrepancia
        {
            get { if (this._CodigoMotivoRechazoDiscrepancia == null) { return DBNull.Value; } else { return this._CodigoMotivoRechazoDiscrepancia; } }
            set
            {
                // A plain numeric code with no enum check: a whole number written in up to 3
                // characters, from 0 to 999, is accepted.
                var maximo = 3;
                if (value == null) { this._CodigoMotivoRechazoDiscrepancia = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._CodigoMotivoRechazoDiscrepancia = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El código del rechazo o discrepancia no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El código del rechazo o discrepancia no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El código del rechazo o discrepancia no debe ser menor que cero.");
                    this._CodigoMotivoRechazoDiscrepancia = i;
                }
                catch { throw new Exception("El código del rechazo o discrepancia debe ser numérico, entero y menor a 32000"); }
            }
        } object _CodigoMotivoRechazoDiscrepancia;
    }
    /// <summary>
    /// One row of the RecepcionDTE list in RespuestaDTE_RespuestaEnvios, describing a document
    /// included in the envelope and its state. It follows the same conventions: object-typed
    /// fields, DBNull.Value for unset or cleared values, and exceptions with Spanish messages on
    /// invalid input.
    /// </summary>
    public class TablaDocumentosIncluidosEnvio
    {
        public object TipoDocumento {
            get { if (this._TipoDocumento == null) { return DBNull.Value; } else { return this._TipoDocumento; } }
            set
            {
                // Unlike the TipoDocumento of RespuestaDTE_RespuestaDocumentos, there is no
                // description or enum lookup here. Only numbers of up to 3 characters are
                // accepted, and a type name fails short.Parse.
                var maximo = 3;
                if (value == null) { this._TipoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._TipoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El tipo de documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El tipo de documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El tipo de documento no debe ser menor que cero.");
                    this._TipoDocumento = i;
                }
                catch { throw new Exception("El tipo de documento debe ser numérico, entero y menor a 32000"); }
            }
        } object _TipoDocumento;
        public object Folio {
            get { if (this._Folio == null) { return DBNull.Value; } else { return this._Folio; } }
            set
            {
                // Same 10-character, non-negative long rule as the folio of
                // RespuestaDTE_RespuestaDocumentos.
                var maximo = 10;
                if (value == null) { this._Folio = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._Folio = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El folio del documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El folio del documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El folio del documento no debe ser menor que cero.");
                    this._Folio = i;
                }
                catch { throw new Exception("El folio del documento debe ser numérico y entero."); }
            }
        } object _Folio;
        public object FechaDocumento
        {
            get { if (this._FechaDocumento == null) { return DBNull.Value; } else { return this._FechaDocumento; } }
            set
            {
                if (value == null) { this._FechaDocumento = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La fecha de emisión del documento no puede estar vacía.");
                if (value == DBNull.Value | value.Equals("null")) { this._FechaDocumento = DBNull.Value; return; }
                // Only the calendar day is kept as yyyy-MM-dd text, so two inputs on the same day
                // give equal stored values.
                try { this._FechaDocumento = Helper.LeerFecha(value).ToString("yyyy-MM-dd"); }
                catch
                {
                    throw new Exception("La fecha de emisión del documento debe estar en formato dd-mm-aaaa");
                }
            }
        } object _FechaDocumento;
        /// <summary>
        /// Up to 10 characters before Trim, with no content check.
        /// </summary>
        public object RutEmisor {
            get { if (this._RutEmisor == null) { return DBNull.Value; } else { return this._RutEmisor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutEmisor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del emisor no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del emisor no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutEmisor = value.ToString().Trim();
            }
        } object _RutEmisor;
        /// <summary>
        /// Same rules as RutEmisor, with the message naming the receiver.
        /// </summary>
        public object RutReceptor {
            get { if (this._RutReceptor == null) { return DBNull.Value; } else { return this._RutReceptor; } }
            set
            {
                var maximo = 10;
                if (value == null) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._RutReceptor = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("El rut del receptor no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El rut del receptor no puede tener más de " + maximo.ToString() + " carácteres");
                this._RutReceptor = value.ToString().Trim();
            }
        } object _RutReceptor;
        public object MontoTotal
        {
            get { if (this._MontoTotal == null) { return DBNull.Value; } else { return this._MontoTotal; } }
            set
            {
                // Same 18-character limit and whole-number long as the document-level total.
                var maximo = 18;
                if (value == null) { this._MontoTotal = DBNull.Value; return; }
                if (value.ToString().Equals("null")) { this._MontoTotal = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El monto total del DTE no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El monto total del DTE no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    var i = long.Parse(value.ToString());
                    if (i < 0) throw new Exception("El monto total del DTE no debe ser menor que cero.");
                    this._MontoTotal = i;
                }
                catch { throw new Exception("El monto total del DTE debe ser numérico y entero."); }
            }
        } object _MontoTotal;
        public object EstadoDocumento {
            get { if (this._EstadoDocumento == null) { return DBNull.Value; } else { return this._EstadoDocumento; } }
            set
            {
                // Checked against Tipos.EstadoRecepcionDocumento rather than the Tipos.EstadoDTE
                // used by RespuestaDTE_RespuestaDocumentos. The flow is the same as in the other
                // state setters.
                try { value = Tipos.GetValueFromDescription<Tipos.EstadoRecepcionDocumento>(value.ToString()); } catch { }
                if (!Helper.EsValorVacio(value))
                if (Enum.IsDefined(typeof(Tipos.EstadoRecepcionDocumento), value))
                {
                    if (value is string) value = Enum.Parse(typeof(Tipos.EstadoRecepcionDocumento), value.ToString());
                    value = ((int)value).ToString();
                }
                else
                {
                    int i;
                    if (int.TryParse(value.ToString(), out i))
                    {
                        if (!Enum.IsDefined(typeof(Tipos.EstadoRecepcionDocumento), ((Tipos.EstadoRecepcionDocumento)i).ToString())) throw new Exception("El estado del documento no corresponde a ninguno de los códigos disponibles");
                    }
                    else throw new Exception("El valor de El estado del documento proporcionado no es numérico");
                }
                // Two characters at most, as for EstadoDTE.
                var maximo = 2;
                if (value == null) { this._EstadoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("null") | value == DBNull.Value) { this._EstadoDocumento = DBNull.Value; return; }
                if (value.ToString().Equals("")) throw new Exception("El estado de un documento no puede estar vacío.");
                if (value.ToString().Length > maximo) throw new Exception("El estado de un documento no puede tener más de " + maximo.ToString() + " dígitos.");
                try
                {
                    int i = short.Parse(value.ToString());
                    if (i < 0) throw new Exception("El estado de un documento no debe ser menor que cero.");
                    this._EstadoDocumento = i;
                }
                catch { throw new Exception("El estado de un documento debe ser numérico, entero y menor a 32000"); }
            }
        } object _EstadoDocumento;
        public object GlosaEstadoRecepcionDocumento {
            get { if (this._GlosaEstadoRecepcionDocumento == null) { return DBNull.Value; } else { return this._GlosaEstadoRecepcionDocumento; } }
            set
            {
                // Reads EstadoDocumento, so the row's state must be set before its gloss.
                if (this.EstadoDocumento.ToString() == string.Empty) throw new Exception("No se puede guardar la glosa de un estado de recepcion que no se ha especificado.\nIndique el estado de recepcion del documento antes de continuar.");
                var estado = (Tipos.EstadoRecepcionDocumento)Enum.Parse(typeof(Tipos.EstadoRecepcionDocumento), this.EstadoDocumento.ToString());
                // The prefix comes from the EstadoRecepcionDocumento description. Text that
                // already contains it is kept as given, and the 256-character limit counts the
                // prefix.
                if (value != null && !value.ToString().Contains(Tipos.GetDescription(estado))) value = Tipos.GetDescription(estado) + ". " + value.ToString();
                var maximo = 256;
                if (value == null) { this._GlosaEstadoRecepcionDocumento = DBNull.Value; return; }
                if (value.Equals("null") | value == DBNull.Value) { this._GlosaEstadoRecepcionDocumento = DBNull.Value; return; }
                if (value.Equals("")) throw new Exception("La glosa del estado DTE no puede estar vacía.");
                if (value.ToString().Length > maximo) throw new Exception("La glosa del estado DTE no puede tener más de " + maximo.ToString() + " carácteres");
                this._GlosaEstadoRecepcionDocumento = value.ToString().Trim();
            }
        } object _GlosaEstadoRecepcionDocumento;
    }
}
