/*
 * Runs the automatic exchange window end to end against the temporary installation. Each test
 * registers keys with a run order and gives every partner its own send and receive folders. It
 * then drops files into send folders and lets FormAutoComunica work until it closes itself. The
 * assertions read the moved files, the text log at LogApp.CaminhoLog() and the log table.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using ComunicaCoreSQLite.Util;
using CydaVio;
using Xunit;

namespace Comunica.Tests
{
    public class CydaVioTests
    {
        public CydaVioTests()
        {
            var _ = Instalacao.Pasta;
            Instalacao.Limpa();
            // Servico.Inicia is called after the tables are emptied, before each test.
            Servico.Inicia();
        }

        /// <summary>
        /// Stores the key in the given run order, brings its partners once and gives each of them
        /// its own send and receive folders.
        /// </summary>
        private static LoginInfo Chave(string chave, string senha, string tipo, int ordem)
        {
            Login.Incluir(new LoginInfo(0, chave, senha, chave, tipo));
            // The order set here decides which key the window processes first.
            Login.AlterarOrdem(chave, ordem);
            LoginInfo login = Login.GetLoginPeloChave(chave);
            new UpdateDestinatarios(login).Execute();
            foreach (DestinatarioInfo d in Destinatario.ListaDestinatario(login.Id, true))
            {
                // Each listed entry is re-read as a full record by key and method, so the whole
                // record is saved back with its new folders.
                DestinatarioInfo dest = Destinatario.GetDestinatario(login.Id, d.ChaveDest, d.IdMetodo);
                // Folders follow cydavio/<key>/<partner>/envio and /receb; for example, CLIENTE1's
                // send folder for USUARIO1 is cydavio/CLIENTE1/USUARIO1/envio.
                dest.Direnvio = Pasta(chave, dest.ChaveDest, "envio");
                dest.Dirreceb = Pasta(chave, dest.ChaveDest, "receb");
                Destinatario.Alterar(dest);
            }
            return login;
        }

        private static string Pasta(params string[] partes)
        {
            // CreateDirectory does nothing on an existing folder, so the tests call Pasta again to
            // rebuild the same path in their assertions.
            string pasta = Path.Combine(new[] { Instalacao.Pasta, "cydavio" }.Concat(partes).ToArray());
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        /// <summary>Shows the window and pumps messages until it closes by itself.</summary>
        private static string Executa()
        {
            FormAutoComunica form = new FormAutoComunica();
            form.Show();
            // Without a message pump the window could never run its work or close; the 60-second
            // limit keeps a stuck run from hanging the suite, and the assertion below reports it.
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (!form.IsDisposed && DateTime.Now < limite)
                Application.DoEvents();
            Assert.True(form.IsDisposed, "a janela não se fechou");
            return File.ReadAllText(LogApp.CaminhoLog());
        }

        [Fact]
        public void DuasChavesTrocamArquivosNosDoisSentidos()
        {
            Chave("CLIENTE1", "abc123", "C", 1);
            Chave("USUARIO1", "xyz789", "U", 2);
            File.WriteAllText(Path.Combine(Pasta("CLIENTE1", "USUARIO1", "envio"), "pedido.xml"), "<pedido/>");
            File.WriteAllText(Path.Combine(Pasta("USUARIO1", "CLIENTE1", "envio"), "resultado.xml"), "<resultado/>");
            // This stale line must be gone after the run, which shows the log is rewritten rather
            // than appended to.
            File.WriteAllText(LogApp.CaminhoLog(), "execução anterior\n");

            // CLIENTE1 runs first: its file reaches USUARIO1 in this run, USUARIO1's in the next.
            string log = Executa();
            Assert.False(File.Exists(Path.Combine(Pasta("CLIENTE1", "USUARIO1", "envio"), "pedido.xml")));
            Assert.Equal("<pedido/>", File.ReadAllText(Path.Combine(Pasta("USUARIO1", "CLIENTE1", "receb"), "pedido.xml")));
            Assert.DoesNotContain("execução anterior", log);
            Assert.Contains("[CLIENTE1] ENVIO USUARIO1 : pedido.xml", log);
            Assert.Contains("[USUARIO1] ENVIO CLIENTE1 : resultado.xml", log);
            Assert.Contains("[USUARIO1] RECEBE CLIENTE1 : pedido.xml", log);
            // CLIENTE1's Fim comes before USUARIO1's Início, so keys run one after another in
            // their stored order.
            Assert.True(log.IndexOf("[CLIENTE1] Fim") < log.IndexOf("[USUARIO1] Início"));

            log = Executa();
            Assert.Equal("<resultado/>", File.ReadAllText(Path.Combine(Pasta("CLIENTE1", "USUARIO1", "receb"), "resultado.xml")));
            Assert.Contains("[CLIENTE1] RECEBE USUARIO1 : resultado.xml", log);
            Assert.Contains("[USUARIO1] Fim", log);
            // The second run does not resend anything already moved, so pedido.xml is absent from
            // its log.
            Assert.DoesNotContain("pedido.xml", log);
        }

        [Fact]
        public void ChaveRecusadaNaoImpedeAsOutras()
        {
            LoginInfo cliente = Chave("CLIENTE1", "abc123", "C", 1);
            Chave("USUARIO1", "xyz789", "U", 2);
            // Only the stored password changes, so CLIENTE1 fails authentication while USUARIO1 is
            // left untouched.
            cliente.Senha = "errada";
            Login.Alterar(cliente);
            File.WriteAllText(Path.Combine(Pasta("USUARIO1", "CLIENTE1", "envio"), "resultado.xml"), "<resultado/>");
            File.WriteAllText(LogApp.CaminhoLog(), "execução anterior\n");

            string log = Executa();
            Assert.DoesNotContain("execução anterior", log);
            Assert.Contains("[CLIENTE1] Não foi possivel efetuar autenticação", log);
            Assert.Contains("[USUARIO1] ENVIO CLIENTE1 : resultado.xml", log);
            Assert.False(File.Exists(Path.Combine(Pasta("USUARIO1", "CLIENTE1", "envio"), "resultado.xml")));
            // The failure is also stored as an ERRO row for today, searched from midnight to
            // 23:59:59.
            Assert.Contains(Log.ObterListaDeLogs(cliente.Id, "ERRO", DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1)),
                            l => l.Erro.StartsWith("Não foi possivel efetuar autenticação"));
        }
    }
}
