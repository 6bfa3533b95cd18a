using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;

namespace dte
{
	/// <summary>
	/// Documento Tributario Electrónico timbrado y firmado, tal como va dentro de un EnvioDTE
	/// </summary>
	public class DTE
	{
		#region "Elementos del SII y sus propiedades"
		/// <summary>
		/// Ruta desde Encabezado y propiedad de DTE_EncabezadoDocumento que guarda su valor. TipoDTE va
		/// primero porque otras propiedades lo leen.
		/// </summary>
		static readonly string[,] camposEncabezado = {
			{ "IdDoc/TipoDTE", "TipoDTE" }, { "IdDoc/Folio", "Folio" }, { "IdDoc/FchEmis", "Fecha" },
			{ "IdDoc/IndNoRebaja", "IndicadorNoRebaja" }, { "IdDoc/TipoDespacho", "TipoDespacho" }, { "IdDoc/IndTraslado", "TipoGuia" },
			{ "IdDoc/TpoImpresion", "TipoImpresion" }, { "IdDoc/IndServicio", "IndicadorServicio" }, { "IdDoc/MntBruto", "IndicadorMontosBrutos" },
			{ "IdDoc/TpoTranVenta", "TipoTransaccionVenta" }, { "IdDoc/FmaPago", "FormaPago" },
			{ "Emisor/RUTEmisor", "RutEmisor" }, { "Emisor/RznSoc", "RazonSocialEmisor" }, { "Emisor/GiroEmis", "GiroEmisor" },
			{ "Emisor/Acteco", "CodigoActividadEconomica" }, { "Emisor/GuiaExport/CdgTraslado", "TipoEmisorTrasladoExcepcional" },
			{ "Emisor/GuiaExport/FolioAut", "FolioAutorizacion" }, { "Emisor/GuiaExport/FchAut", "FechaFolioAutorizacion" },
			{ "Emisor/CdgSIISucur", "CodigoSucursalSII" }, { "Emisor/DirOrigen", "DireccionEmisor" }, { "Emisor/CmnaOrigen", "ComunaEmisor" },
			{ "Emisor/CiudadOrigen", "CiudadEmisor" }, { "RUTMandante", "RutMandante" },
			{ "Receptor/RUTRecep", "RutReceptor" }, { "Receptor/RznSocRecep", "RazonSocialReceptor" }, { "Receptor/GiroRecep", "GiroReceptor" },
			{ "Receptor/DirRecep", "DireccionReceptor" }, { "Receptor/CmnaRecep", "ComunaReceptor" }, { "Receptor/CiudadRecep", "CiudadReceptor" },
			{ "Transporte/Patente", "Patente" }, { "Transporte/Chofer/RUTChofer", "RutChofer" }, { "Transporte/Chofer/NombreChofer", "NombreChofer" },
			{ "Transporte/DirDest", "DireccionDestino" }, { "Transporte/CmnaDest", "ComunaDestino" }, { "Transporte/CiudadDest", "CiudadDestino" },
			{ "Transporte/Aduana/CodModVenta", "CodigoModalidadVenta" }, { "Transporte/Aduana/CodClauVenta", "ClausulaVentaExportacion" },
			{ "Transporte/Aduana/TotClauVenta", "TotalClausulaVentaExportacion" }, { "Transporte/Aduana/CodViaTransp", "CodigoViaTransporte" },
			{ "Transporte/Aduana/CodPtoEmbarque", "CodigoPuertoEmbarque" }, { "Transporte/Aduana/CodPtoDesemb", "CodigoPuertoDesembarque" },
			{ "Transporte/Aduana/Tara", "Tara" }, { "Transporte/Aduana/CodUnidMedTara", "CodigoUnidadMedidaTara" },
			{ "Transporte/Aduana/PesoBruto", "TotalPesoBruto" }, { "Transporte/Aduana/CodUnidPesoBruto", "CodigoUnidadPesoBruto" },
			{ "Transporte/Aduana/PesoNeto", "TotalPesoNeto" }, { "Transporte/Aduana/CodUnidPesoNeto", "CodigoUnidadPesoNeto" },
			{ "Transporte/Aduana/TotBultos", "TotalBultos" },
			{ "Totales/TpoMoneda", "TipoMoneda" }, { "Totales/MntNeto", "MontoNeto" }, { "Totales/MntExe", "MontoExento" },
			{ "Totales/MntBase", "MontoBaseFaenamientoCarne" }, { "Totales/MntMargenCom", "MontoBaseMargenesComercializacion" },
			{ "Totales/TasaIVA", "TasaIVA" }, { "Totales/IVA", "IVA" }, { "Totales/IVAProp", "IVAPropio" }, { "Totales/IVATerc", "IVATercero" },
			{ "Totales/IVANoRet", "IVANoRetenido" }, { "Totales/Comisiones/ValComNeto", "ValorNetoComisionesOtrosCargos" },
			{ "Totales/Comisiones/ValComExe", "ValorExentoComisionesOtrosCargos" }, { "Totales/Comisiones/ValComIVA", "IVAComisionesOtrosCargos" },
			{ "Totales/MntTotal", "MontoTotal" }, { "Totales/MontoNF", "MontoNOFacturable" },
			{ "OtraMoneda/TpoCambio", "TipoCambio" }, { "OtraMoneda/MntNetoOtrMnda", "MontoNetoOtraMoneda" },
			{ "OtraMoneda/MntExeOtrMnda", "MontoExentoOtraMoneda" }, { "OtraMoneda/MntFaeCarneOtrMnda", "MontoBaseFaenamientoCarneOtraMoneda" },
			{ "OtraMoneda/MntMargComOtrMnda", "MontoBaseMargenesComercialesOtraMoneda" }, { "OtraMoneda/IVAOtrMnda", "IVAOtraMoneda" },
			{ "OtraMoneda/IVANoRetOtrMnda", "IVANoRetenidoOtraMoneda" }, { "OtraMoneda/MntTotOtrMnda", "MontoTotalOtraMoneda" },
			{ "../@ID", "DTEid" }, { "../TmstFirma", "TimeStamp" } };

		static readonly string[,] camposImptoReten = {
			{ "TipoImp", "TipoImpuestoRetencionAdicional" }, { "TasaImp", "TasaImpuestoRetencionAdicional" }, { "MontoImp", "ValorImpuestoRetencionAdicional" } };

		static readonly string[,] camposImpRetOtrMnda = {
			{ "TipoImpOtrMnda", "TipoImpuestoRetencionAdicional" }, { "TasaImpOtrMnda", "TasaImpuestoRetencionAdicional" }, { "VlrImpOtrMnda", "ValorImpuestoRetencionAdicional" } };

		/// <summary>
		/// TpoMov se lee aparte: el SII escribe la inicial (D o R) del miembro de Tipos.TipoDescuentoRecargo.
		/// </summary>
		static readonly string[,] camposDscRcgGlobal = {
			{ "NroLinDR", "NumeroLinea" }, { "GlosaDR", "Glosa" }, { "TpoValor", "TipoValor" }, { "ValorDR", "Valor" },
			{ "ValorDROtrMnda", "ValorOtraMoneda" }, { "IndExeDR", "IndicadorExencion" } };

		static readonly string[,] camposReferencia = {
			{ "NroLinRef", "NumeroLineaReferencia" }, { "TpoDocRef", "TipoDocumentoReferencia" }, { "IndGlobal", "IndicadorGlobal" },
			{ "FolioRef", "FolioReferencia" }, { "RUTOtr", "RUTOtroContribuyente" }, { "IdAdicOtr", "IdentificacionAdicionalOtroContribuyente" },
			{ "FchRef", "FechaReferencia" }, { "CodRef", "CodigoReferencia" }, { "RazonRef", "RazonReferencia" } };
		#endregion

		/// <summary>
		/// El documento por sí solo (raíz DTE), con su firma
		/// </summary>
		public XmlDocument DTEsolo { get; set; }

		/// <summary>
		/// El documento timbrado y firmado, el texto que se incluye en el envío
		/// </summary>
		public XmlDocument DTETimbradoFirmado { get; set; }

		/// <summary>
		/// Encabezado del documento; sólo se lee cuando soloXML es falso
		/// </summary>
		public DTE_EncabezadoDocumento Encabezado { get; set; }

		/// <summary>
		/// Descuentos y recargos globales (DscRcgGlobal); sólo se leen cuando soloXML es falso
		/// </summary>
		public List<DTE_DescuentosRecargos> DescuentosRecargos { get; set; }

		/// <summary>
		/// Referencias del documento; sólo se leen cuando soloXML es falso
		/// </summary>
		public List<DTE_ReferenciaDocumento> Referencias { get; set; }

		/// <summary>
		/// Devuelve un DTE nuevo para el nodo DTE indicado. Si soloXML es falso, lee además el
		/// encabezado, los descuentos o recargos globales y las referencias por medio de las
		/// propiedades de sus clases, cuyas validaciones se aplican a lo leído. El detalle y el timbre
		/// quedan sólo en el XML.
		/// </summary>
		public DTE leerDTEXML(XmlNode nodoDTE, XmlNamespaceManager xmlns, bool soloXML)
		{
			XmlDocument documento = new XmlDocument();
			documento.PreserveWhitespace = true;
			documento.LoadXml(nodoDTE.OuterXml);

			DTE dte = new DTE();
			dte.DTEsolo = documento;
			dte.DTETimbradoFirmado = documento;

			if (!soloXML)
			{
				XmlNode encabezado = nodoDTE.SelectSingleNode("sii:Documento/sii:Encabezado", xmlns);
				dte.Encabezado = new DTE_EncabezadoDocumento(true);
				Asignar(dte.Encabezado, encabezado, xmlns, camposEncabezado);

				List<DTE_TablaImpuestosAdicionalesRetenciones> impuestos = Leer(encabezado, "sii:Totales/sii:ImptoReten", xmlns, camposImptoReten, () => new DTE_TablaImpuestosAdicionalesRetenciones());
				if (impuestos.Count > 0) { dte.Encabezado.TablaImpuestosAdicORetenciones = impuestos; }
				impuestos = Leer(encabezado, "sii:OtraMoneda/sii:ImpRetOtrMnda", xmlns, camposImpRetOtrMnda, () => new DTE_TablaImpuestosAdicionalesRetenciones());
				if (impuestos.Count > 0) { dte.Encabezado.TablaImpuestosAdicORetencionesOtraMoneda = impuestos; }

				dte.DescuentosRecargos = new List<DTE_DescuentosRecargos>();
				foreach (XmlNode nodo in nodoDTE.SelectNodes("sii:Documento/sii:DscRcgGlobal", xmlns))
				{
					DTE_DescuentosRecargos descuento = new DTE_DescuentosRecargos();
					XmlNode tipoMovimiento = nodo.SelectSingleNode("sii:TpoMov", xmlns);
					if (tipoMovimiento != null) { descuento.TipoMovimiento = Miembro(typeof(Tipos.TipoDescuentoRecargo), tipoMovimiento.InnerText); }
					Asignar(descuento, nodo, xmlns, camposDscRcgGlobal);
					dte.DescuentosRecargos.Add(descuento);
				}

				dte.Referencias = Leer(nodoDTE, "sii:Documento/sii:Referencia", xmlns, camposReferencia, () => new DTE_ReferenciaDocumento(true));
			}
			return dte;
		}

		/// <summary>
		/// Un objeto nuevo por cada nodo de la ruta, con los valores de ese nodo
		/// </summary>
		static List<T> Leer<T>(XmlNode padre, string ruta, XmlNamespaceManager xmlns, string[,] campos, Func<T> nuevo)
		{
			List<T> lista = new List<T>();
			foreach (XmlNode nodo in padre.SelectNodes(ruta, xmlns))
			{
				T objeto = nuevo();
				Asignar(objeto, nodo, xmlns, campos);
				lista.Add(objeto);
			}
			return lista;
		}

		/// <summary>
		/// Asigna a cada propiedad el texto del elemento que le corresponde, si el nodo lo tiene. Un
		/// valor que la propiedad rechaza sale con el mensaje de la propiedad.
		/// </summary>
		internal static void Asignar(object destino, XmlNode nodo, XmlNamespaceManager xmlns, string[,] campos)
		{
			for (int i = 0; i < campos.GetLength(0); i++)
			{
				// Cada elemento de la ruta va en el espacio de nombres del envío
				XmlNode valor = nodo.SelectSingleNode(Regex.Replace(campos[i, 0], "(^|/)(?=\\w)", "$1sii:"), xmlns);
				if (valor == null) { continue; }

				PropertyInfo propiedad = destino.GetType().GetProperty(campos[i, 1]);
				object dato = valor.InnerText;
				if (propiedad.PropertyType.IsEnum)
				{
					dato = Miembro(propiedad.PropertyType, valor.InnerText);
					if (dato is string) { throw new Exception("El valor " + dato + " de " + propiedad.Name + " no corresponde a ninguno de los códigos disponibles"); }
				}
				try { propiedad.SetValue(destino, dato); }
				catch (TargetInvocationException e) { throw e.InnerException; }
			}
		}

		/// <summary>
		/// Miembro de la enumeración por su descripción, su nombre o, cuando el SII usa una sola letra
		/// (TpoImpresion N o T, TpoMov D o R), su inicial. Sin coincidencia devuelve el texto, para
		/// que la propiedad lo rechace con su mensaje.
		/// </summary>
		static object Miembro(Type enumeracion, string texto)
		{
			foreach (Enum miembro in Enum.GetValues(enumeracion))
			{
				if (texto == miembro.GetDescription() || texto == miembro.ToString() || (texto.Length == 1 && miembro.ToString().StartsWith(texto))) { return miembro; }
			}
			return texto;
		}
	}
}
