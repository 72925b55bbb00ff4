using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Comunica.Tests
{
    /// <summary>
    /// Starts the stand-in web service (stubs/ServicoComunicaArquivo) on a free loopback port and
    /// points the library's URL setting at it. Inicia() gives a fresh service each call, so no
    /// file or token is left from another test.
    /// </summary>
    public static class Servico
    {
        private static Process _processo;

        public static void Inicia()
        {
            var _ = Instalacao.Pasta;
            if (_processo != null && !_processo.HasExited)
                _processo.Kill();

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            string exe = Path.Combine(Instalacao.Raiz, "bin", "ServicoComunicaArquivo.exe");
            _processo = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + porta) { RedirectStandardOutput = true, UseShellExecute = false });
            _processo.StandardOutput.ReadLine();
            AppDomain.CurrentDomain.ProcessExit += Encerra;
            AppDomain.CurrentDomain.DomainUnload += Encerra;

            ComunicaCoreSQLite.Properties.Settings.Default["ComunicaCore_resultados_SolicitacaoExames"] = "http://127.0.0.1:" + porta + "/ServicoComunicaArquivo.asmx";
        }

        private static void Encerra(object sender, EventArgs e)
        {
            try { _processo.Kill(); } catch { }
        }
    }
}
