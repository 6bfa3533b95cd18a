using System;
using System.Xml;
using System.Text;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Data;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Collections.Generic;

namespace dte
{
    public class EnvioDTE
    {
        private XmlDocument _EnvioDTEFirmado;
        /// <summary>
        /// Holds either DBNull.Value or a trimmed string of at most 50 characters, as enforced by
        /// the Digest setter.
        /// </summary>
        private object _Digest;
        /// <summary>
        /// Holds a List&lt;DTE&gt; or a List&lt;string&gt;, and both builder methods branch on
        /// which exact type it is.
        /// </summary>
        private object _DTEIncluidos;

        public X509Certificate2 Certificado { get; set; }
        public XmlDocument EnvioDTEFirmado { get { return this._EnvioDTEFirmado; } set { this._EnvioDTEFirmado = value; } }
        public object IDEnvioDTE { get; set; }
        /// <summary>
        /// The getter returns DBNull.Value while unset. The setter maps null, DBNull, the text
        /// "null" and "" to DBNull.Value. The length check runs before trimming, so a 48-character
        /// digest with three trailing spaces (51 characters) throws instead of being stored
        /// trimmed.
        /// </summary>
        public object Digest { get { if (this._Digest == null) return DBNull.Value; else return this._Digest; } set { int lenDigest = 50; if (value == null) this._Digest = DBNull.Value; else if (value.Equals("null") | value == DBNull.Value) this._Digest = DBNull.Value; else if (value.Equals("")) this._Digest = DBNull.Value; else { if (value.ToString().Length > lenDigest) throw new Exception("El digest del envio no puede tener más de " + lenDigest.ToString() + " carácteres"); this._Digest = value.ToString().Trim(); } } }
        public EnvioDTE_Caratula Caratula { get; set; }
        /// <summary>
        /// The getter throws when nothing was ever assigned. The setter compares exact runtime
        /// types, so only List&lt;DTE&gt; or List&lt;string&gt; is accepted, and a derived list
        /// type is rejected.
        /// </summary>
        public object DTEincluidos { get { if (this._DTEIncluidos == null) throw new Exception("El listado de los DTE incluidos en un envio no puede estar vacío."); return this._DTEIncluidos; } set { if (typeof(List<DTE>) == value.GetType() | typeof(List<string>) == value.GetType()) this._DTEIncluidos = value; else throw new Exception("El valor proporcionado debe ser de tipo List<DTE> o List<string>."); } }

        /// <summary>
        /// All values are read from the envioDTE argument, but the signed result is stored on this
        /// instance, which may be a different object.
        /// </summary>
        public XmlDocument crearEnvioDTEXML(EnvioDTE envioDTE)
        {
            StringBuilder envio_builder = new StringBuilder();

            // Each included document has this exact declaration text removed, so the combined
            // envelope keeps only this one.
            envio_builder.AppendLine("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>");
            envio_builder.AppendLine("<EnvioDTE xmlns=\"http://www.sii.cl/SiiDte\"");
            envio_builder.AppendLine("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
            envio_builder.AppendLine("xsi:schemaLocation=\"http://www.sii.cl/SiiDte EnvioDTE_v10.xsd\"");
            envio_builder.AppendLine("version=\"1.0\">");
            // The same IDEnvioDTE value is passed to Helper.FirmarDocumentoXml below.
            envio_builder.AppendLine("<SetDTE ID=\"" + envioDTE.IDEnvioDTE?.ToString() + "\">");

            //Caratula
            envio_builder.AppendLine(crearCaratulaXML(envioDTE).OuterXml.Trim());

            //Documentos
            if (envioDTE.DTEincluidos.GetType() == typeof(List<DTE>))
            {
                //todo el xml es el dte completo
                foreach (DTE doc in (List<DTE>)envioDTE.DTEincluidos)
                {
                    // Only a declaration that matches this string character for character is
                    // removed; any other form would remain mid-document and make LoadXml fail.
                    envio_builder.AppendLine(Helper.ReemplazarCaracterXML(doc.DTETimbradoFirmado.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim()));
                }
            }
            else if (envioDTE.DTEincluidos.GetType() == typeof(List<string>))
            {
                //todo el xml es la representacion en formato xml de la lista de dte tributario electronico
                foreach (string doc in (List<string>)envioDTE.DTEincluidos)
                {
                    // Each string is expected to be the XML of a single DTE, and its declaration
                    // is stripped the same way as in the List<DTE> branch.
                    envio_builder.AppendLine(Helper.ReemplazarCaracterXML(doc.Replace("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>", "").Trim()));
                }
            }

            envio_builder.AppendLine("</SetDTE>");
            envio_builder.AppendLine("</EnvioDTE>");

            //cargar xml
            XmlDocument xmlenvio = new XmlDocument();
            // Keeping whitespace nodes means the text is signed exactly as it was built, line
            // breaks included.
            xmlenvio.PreserveWhitespace = true;
            // LoadXml throws an XmlException if the concatenated pieces do not form one
            // well-formed document.
            xmlenvio.LoadXml(envio_builder.ToString());

            //firmar xml del envio del dte
            Helper.FirmarDocumentoXml(ref xmlenvio, envioDTE.Certificado, envioDTE.IDEnvioDTE.ToString());

            //guardar en la clase el documento firmado
            this._EnvioDTEFirmado = xmlenvio;

            //retornar documento firmado
            return xmlenvio;
        }

        /// <summary>
        /// Besides returning the Caratula element, this sets envioDTE.Caratula.Subtotales and
        /// replaces this.Caratula with envioDTE.Caratula.
        /// </summary>
        private XmlDocument crearCaratulaXML(EnvioDTE envioDTE)
        {
            //construir tabla con la cantidad y tipo de documentos
            DataTable tabla_Cantidades = new DataTable();
            // The columns are untyped, so Cantidad is parsed back with int.Parse each time it is
            // incremented.
            tabla_Cantidades.Columns.Add("TipoDTE");
            tabla_Cantidades.Columns.Add("Cantidad");

            List<DTE> listaDocumentos = new List<DTE>();
            List<string> listaDocumentosXML = new List<string>();

            if (envioDTE.DTEincluidos.GetType() == typeof(List<DTE>))
            {
                listaDocumentos = (List<DTE>)envioDTE.DTEincluidos;

                // For documents of types 33, 33, 61 the table ends as rows 33→2 and 61→1, in order
                // of first appearance.
                bool existe = false;
                foreach (DTE doc in listaDocumentos)
                {
                    existe = false;

                    //crear XMLNamespace para el manejo del documento
                    XmlNamespaceManager xmlns = new XmlNamespaceManager(doc.DTEsolo.NameTable);
                    // The prefix is bound to whatever namespace the root uses, so the XPath below
                    // only requires the root element to be named DTE.
                    xmlns.AddNamespace("sii", doc.DTEsolo.DocumentElement.NamespaceURI);

                    //leer nodos del objeto DTE
                    XmlNodeList documentos = doc.DTEsolo.SelectNodes("/sii:DTE/*", xmlns);

                    // This is a linear scan over the existing rows; a match increments the count
                    // and sets existe so that no new row is added.
                    foreach (DataRow dr in tabla_Cantidades.Rows)
                    {
                        if (dr["TipoDTE"].ToString().Equals(Helper.BuscarNodoPorNombre(documentos, "TipoDTE").InnerText))
                        {
                            //suma 1 a la cantidad del tipo de documento ya creado en la tabla
                            dr["Cantidad"] = int.Parse(dr["Cantidad"].ToString()) + 1;
                            existe = true;
                        }
                    }
                    if (!existe)
                    {
                        //crear la fila por ser nuevo tipo documento
                        DataRow new_dr = tabla_Cantidades.NewRow();

                        new_dr["TipoDTE"] = Helper.BuscarNodoPorNombre(documentos, "TipoDTE").InnerText;
                        new_dr["Cantidad"] = 1;

                        tabla_Cantidades.Rows.Add(new_dr);
                    }
                }
            }
            else if (envioDTE.DTEincluidos.GetType() == typeof(List<string>))
            {
                listaDocumentosXML = (List<string>)envioDTE.DTEincluidos;

                // One XmlDocument is reused for every string and is cleared with RemoveAll at the
                // end of each pass.
                XmlDocument dtesolo = new XmlDocument();
                dtesolo.PreserveWhitespace = true;
                bool existe;

                foreach (string strDTE in listaDocumentosXML)
                {
                    existe = false;

                    // Each string is parsed as a standalone document, so it must be well-formed
                    // XML with DTE as its root.
                    dtesolo.LoadXml(strDTE);

                    //crear XMLNamespace para el manejo del documento
                    XmlNamespaceManager xmlns = new XmlNamespaceManager(dtesolo.NameTable);
                    xmlns.AddNamespace("sii", dtesolo.DocumentElement.NamespaceURI);

                    //leer nodos del objeto DTE
                    XmlNodeList documentos = dtesolo.SelectNodes("/sii:DTE/*", xmlns);

                    foreach (DataRow dr in tabla_Cantidades.Rows)
                    {
                        if (dr["TipoDTE"].ToString().Equals(Helper.BuscarNodoPorNombre(documentos, "TipoDTE").InnerText))
                        {
                            //suma 1 a la cantidad del tipo de documento ya creado en la tabla
                            dr["Cantidad"] = int.Parse(dr["Cantidad"].ToString()) + 1;
                            existe = true;
                        }
                    }
                    if (!existe)
                    {
                        //crear la fila por ser nuevo tipo documento
                        DataRow new_dr = tabla_Cantidades.NewRow();

                        new_dr["TipoDTE"] = Helper.BuscarNodoPorNombre(documentos, "TipoDTE").InnerText;
                        new_dr["Cantidad"] = 1;

                        tabla_Cantidades.Rows.Add(new_dr);
                    }

                    //remover todos los elementos creados anteriormente
                    dtesolo.RemoveAll();
                }
            }

            //construir representacion en xml de la caratula
            StringBuilder caratula_builder = new StringBuilder();

            // The Caratula fields are written in this fixed order, followed by one SubTotDTE per
            // table row.
            caratula_builder.AppendLine("<Caratula version=\"1.0\">");
            caratula_builder.AppendLine("<RutEmisor>" + envioDTE.Caratula.RutEmisor + "</RutEmisor>");
            caratula_builder.AppendLine("<RutEnvia>" + envioDTE.Caratula.RutEnvia + "</RutEnvia>");
            caratula_builder.AppendLine("<RutReceptor>" + envioDTE.Caratula.RutReceptor + "</RutReceptor>");
            // The null-conditional makes a null FechaResolucion produce an empty FchResol element;
            // TimeStamp below is handled the same way.
            caratula_builder.AppendLine("<FchResol>" + envioDTE.Caratula.FechaResolucion?.ToString() + "</FchResol>");
            caratula_builder.AppendLine("<NroResol>" + envioDTE.Caratula.NumeroResolucion + "</NroResol>");
            caratula_builder.AppendLine("<TmstFirmaEnv>" + envioDTE.Caratula.TimeStamp?.ToString() + "</TmstFirmaEnv>");

            // This list mirrors the SubTotDTE elements one to one, with the counts kept as
            // strings.
            List<EnvioDTE_CaratulaSubTotales> subtotales = new List<EnvioDTE_CaratulaSubTotales>();

            //crear subtotales
            foreach (DataRow dr in tabla_Cantidades.Rows)
            {
                caratula_builder.AppendLine("<SubTotDTE>");
                caratula_builder.AppendLine("<TpoDTE>" + dr["TipoDTE"].ToString() + "</TpoDTE>");
                caratula_builder.AppendLine("<NroDTE>" + dr["Cantidad"].ToString() + "</NroDTE>");
                caratula_builder.AppendLine("</SubTotDTE>");

                //agregar en la clase de caratula
                subtotales.Add(new EnvioDTE_CaratulaSubTotales
                {
                    TipoDTE = dr["TipoDTE"].ToString(),
                    CantidadDocumentos = dr["Cantidad"].ToString()
                });
            }
            
            caratula_builder.AppendLine("</Caratula>");

            //final caratula
            envioDTE.Caratula.Subtotales = subtotales;
            this.Caratula = envioDTE.Caratula;

            XmlDocument caratula = new XmlDocument();
            caratula.PreserveWhitespace = true;
            // The Caratula is returned as its own document, and the caller inserts only its
            // OuterXml text.
            caratula.LoadXml(caratula_builder.ToString());
            return caratula;
        }

        /// <summary>
        /// Returns a new EnvioDTE and leaves this instance unchanged; soloXML is only forwarded to
        /// DTE.leerDTEXML for each document.
        /// </summary>
        public EnvioDTE leerEnvioDTEXML(string envioXML, bool soloXML)
        {
            XmlDocument envioDTEXML = new XmlDocument();
            envioDTEXML.PreserveWhitespace = true;
            envioDTEXML.LoadXml(envioXML);

            XmlNamespaceManager xmlns = new XmlNamespaceManager(envioDTEXML.NameTable);
            // Binding the prefix to the root's own namespace lets the same XPath expressions work
            // for any namespace the envelope declares.
            xmlns.AddNamespace("sii", envioDTEXML.DocumentElement.NamespaceURI);

            EnvioDTE envioDTE = new EnvioDTE();

            //nodos de importancia para extraccion de informacion
            XmlNodeList nodosEnvioDTE = envioDTEXML.SelectNodes("sii:EnvioDTE", xmlns);

            //nodos de importancia 
            envioDTE.IDEnvioDTE = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "SetDTE").Attributes["ID"].InnerText;
            // Three element names are tried in turn: unprefixed, ds: and dsig:. Any exception
            // moves on to the next name, including one thrown by the Digest setter for a value
            // over 50 characters. If all three fail, Digest stays unset and reads back as
            // DBNull.Value.
            try
            {
                envioDTE.Digest = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "DigestValue").InnerText;
            }
            catch
            {
                try
                {
                    envioDTE.Digest = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "ds:DigestValue").InnerText;
                }
                catch
                {
                    try
                    {
                        envioDTE.Digest = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "dsig:DigestValue").InnerText;
                    }
                    catch
                    {
                        //en caso de no funcionar no hace nada
                    }
                }
            }
            // The parsed document itself is kept as EnvioDTEFirmado.
            envioDTE.EnvioDTEFirmado = envioDTEXML;

            //caratula
            EnvioDTE_Caratula caratula = new EnvioDTE_Caratula();
            caratula.RutEmisor = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "RutEmisor").InnerText;
            caratula.RutEnvia = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "RutEnvia").InnerText;
            caratula.RutReceptor = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "RutReceptor").InnerText;
            caratula.FechaResolucion = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "FchResol").InnerText;
            caratula.NumeroResolucion = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "NroResol").InnerText;
            caratula.TimeStamp = Helper.BuscarNodoPorNombre(nodosEnvioDTE, "TmstFirmaEnv").InnerText;

            //leer subtotales
            List<EnvioDTE_CaratulaSubTotales> subtotales = new List<EnvioDTE_CaratulaSubTotales>();

            // The leading .// lets the path match from any depth; a SubTotDTE missing TpoDTE or
            // NroDTE leaves that property unset rather than failing.
            XmlNodeList subtotalesEnvio = envioDTEXML.SelectNodes(".//sii:EnvioDTE/sii:SetDTE/sii:Caratula/sii:SubTotDTE", xmlns);

            foreach (XmlNode subtotalDTE in subtotalesEnvio)
            {
                EnvioDTE_CaratulaSubTotales subt = new EnvioDTE_CaratulaSubTotales();

                if (subtotalDTE["TpoDTE"] != null)
                    subt.TipoDTE = subtotalDTE["TpoDTE"].InnerText;

                if (subtotalDTE["NroDTE"] != null)
                    subt.CantidadDocumentos = subtotalDTE["NroDTE"].InnerText;

                subtotales.Add(subt);
            }
            caratula.Subtotales = subtotales;

            //añadir caratula
            envioDTE.Caratula = caratula;

            //leer documentos dentro del envio dte
            DTE dte = new DTE();

            List<DTE> documentosDTE = new List<DTE>();

            // Only DTE elements that are direct children of SetDTE are read.
            XmlNodeList documentosNodesDTE = envioDTEXML.SelectNodes("sii:EnvioDTE/sii:SetDTE/sii:DTE", xmlns);

            //leer DTE's
            foreach (XmlNode dtenode in documentosNodesDTE)
            {
                documentosDTE.Add(dte.leerDTEXML(dtenode, xmlns, soloXML));
            }

            //añadir DTE's
            envioDTE.DTEincluidos = documentosDTE;

            return envioDTE;
        }
    }
}
