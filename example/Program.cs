/*
 * Reads one or more DTE files as ISO-8859-1 text and builds an EnvioDTE around them with a fixed
 * cover. It signs the envelope and saves it as EnvioDTE.xml in the current directory. It then
 * reads the file back and prints its ID, the document count for each type and how many DTE it
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using dte;

namespace Ejemplo
{
	/// <summary>
	/// Arma y firma un EnvioDTE con los DTE indicados, lo guarda en EnvioDTE.xml y lo vuelve a leer.
	/// Uso: mono Ejemplo.exe certificado.pfx clave dte1.xml [dte2.xml ...]
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			// With fewer than three arguments there is no document to send. The program exits with
			// 2 for wrong usage and 0 on success.
			if (args.Length < 3)
			{
				Console.Error.WriteLine("Uso: mono Ejemplo.exe certificado.pfx clave dte1.xml [dte2.xml ...]");
				return 2;
			}

			List<string> dtes = new List<string>();
			Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
			// Documents start at index 2 because indices 0 and 1 hold the certificate path and its
			// password.
			for (int i = 2; i < args.Length; i++) { dtes.Add(File.ReadAllText(args[i], latin1)); }

			EnvioDTE envio = new EnvioDTE();
			envio.Certificado = new X509Certificate2(args[0], args[1]);
			envio.IDEnvioDTE = "SetDoc";
			envio.DTEincluidos = dtes;
			envio.Caratula = new EnvioDTE_Caratula
			{
				RutEmisor = "76123456-7",
				RutEnvia = "11111111-1",
				RutReceptor = "60803000-K",
				FechaResolucion = "2014-08-22",
				NumeroResolucion = "0"
			};

			string archivo = Path.GetFullPath("EnvioDTE.xml");
			envio.crearEnvioDTEXML(envio).Save(archivo);
			Console.WriteLine("EnvioDTE firmado guardado en " + archivo);

			// The file is read with the same Latin-1 encoding it was read with above, and soloXML
			// is true. Only the XML, cover and counts of each DTE are used below.
			EnvioDTE leido = new EnvioDTE().leerEnvioDTEXML(File.ReadAllText(archivo, latin1), true);
			Console.WriteLine("ID del envío: " + leido.IDEnvioDTE);
			foreach (EnvioDTE_CaratulaSubTotales subtotal in leido.Caratula.Subtotales)
			{
				Console.WriteLine("Tipo DTE " + subtotal.TipoDTE + ": " + subtotal.CantidadDocumentos + " documento(s)");
			}
			// DTEincluidos held the List<string> of input texts while building; after reading it
			// holds a List<DTE>, hence the cast.
			Console.WriteLine("DTE incluidos: " + ((List<DTE>)leido.DTEincluidos).Count);
			return 0;
		}
	}
}
