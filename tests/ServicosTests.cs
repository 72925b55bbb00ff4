/*
 * Exercises UpdateDestinatarios and EnviarReceber directly, without their windows, against the web
 * service that Servico.Inicia starts before each test and an installation that Instalacao.Limpa
 * empties. Prepara registers a login through the BibliotecaTests helpers, pulls its partners from
 * the service and gives each new folders. EnviaArquivo uses it to have CLIENTE1 send one file to
 * USUARIO1, and the receive tests then prepare USUARIO1 and check its receive folder, the counters
 * on EnviarReceber and the TRAN and ERRO log entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using ComunicaCoreSQLite.Util;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>Partner update and file exchange, against the stand-in service.</summary>
    public class ServicosTests
    {
        public ServicosTests()
        {
            Servico.Inicia();
            Instalacao.Limpa();
        }

        /// <summary>A login with its partners from the service, each given new send and receive folders.</summary>
        public static LoginInfo Prepara(string chave, string senha, string tipo)
        {
            var login = BibliotecaTests.NovoLogin(chave, senha, tipo);
            new UpdateDestinatarios(login).Execute();
            // The listed partner objects are changed and saved as they come from
            // ListaDestinatario, without fetching each one again.
            foreach (var d in Destinatario.ListaDestinatario(login.Id, true))
            {
                d.Direnvio = BibliotecaTests.NovaPasta();
                d.Dirreceb = BibliotecaTests.NovaPasta();
                Destinatario.Alterar(d);
            }
            return login;
        }

        private static EnviarReceber Executa(LoginInfo login, string tipo, string datainicio = "")
        {
            // The ListView and Label are throwaway controls for EnviarReceber to write to; callers
            // read Enviados, Recebidos and Erros from the returned object.
            var er = new EnviarReceber(login, new ListView(), new Label(), true);
            // tipo picks the run: E sends, R receives new files, P receives from datainicio
            // onward, given as yyyy-MM-dd HH:mm:ss.
            er.Execute(tipo, datainicio, false);
            return er;
        }

        private static void EnviaArquivo(string nome = "exame.xml")
        {
            var cliente = Prepara("CLIENTE1", "abc123", "C");
            File.WriteAllText(Path.Combine(Destinatario.GetDestinatario(cliente.Id, "USUARIO1", 1).Direnvio, nome), "<exame/>");
            // Exactly one file must go out, so the receive tests start from a known single file,
            // named by nome.
            Assert.Equal(1, Executa(cliente, "E").Enviados);
        }

        [Fact]
        public void AtualizaDestinatariosIncluiAlteraEInativa()
        {
            var u = BibliotecaTests.NovoLogin("USUARIO1", "xyz789", "U");
            // USUARIO1 starts with a CLIENTE1 row holding an old method name and its own folders,
            // plus a partner SAIU. After the update CLIENTE1 takes the service's name and origin
            // but keeps its folders, CLIENTE2 is added with its extension, and SAIU stays but is
            // marked inactive.
            BibliotecaTests.NovoDestinatario(u, "CLIENTE1", "C", metodo: 1, nmmetodo: "ANTIGO", envio: "/envio", receb: "/receb");
            BibliotecaTests.NovoDestinatario(u, "SAIU", "A", metodo: 5);

            new UpdateDestinatarios(u).Execute();

            var c1 = Destinatario.GetDestinatario(u.Id, "CLIENTE1", 1);
            Assert.Equal(new object[] { "XML-RS", "A", "/envio", "/receb", true }, new object[] { c1.NmMetodo, c1.CdOrigem, c1.Direnvio, c1.Dirreceb, c1.IdMetodoAtivo });
            var c2 = Destinatario.GetDestinatario(u.Id, "CLIENTE2", 2);
            Assert.Equal(new object[] { "TXT-SE", "C", ".txt", true }, new object[] { c2.NmMetodo, c2.CdOrigem, c2.CdMetodoExtensao, c2.IdMetodoAtivo });
            Assert.False(Destinatario.GetDestinatario(u.Id, "SAIU", 5).IdMetodoAtivo);
        }

        [Fact]
        public void AtualizaDestinatariosComSenhaRecusada()
        {
            var u = BibliotecaTests.NovoLogin("USUARIO1", "errada1", "U");

            // A rejected password comes out of Execute as a plain Exception whose message contains
            // "2 : ".
            var ex = Assert.Throws<Exception>(() => new UpdateDestinatarios(u).Execute());

            Assert.Contains("2 : ", ex.Message);
        }

        [Fact]
        public void EnviaEsvaziaPastaERegistraTran()
        {
            var cliente = Prepara("CLIENTE1", "abc123", "C");
            string envio = Destinatario.GetDestinatario(cliente.Id, "USUARIO1", 1).Direnvio;
            File.WriteAllText(Path.Combine(envio, "a.xml"), "<a/>");
            File.WriteAllText(Path.Combine(envio, "b.txt"), "b");

            var er = Executa(cliente, "E");

            Assert.Equal(2, er.Enviados);
            Assert.Empty(Directory.GetFiles(envio));
            var tran = Log.ObterListaDeLogs(cliente.Id, "TRAN", DateTime.Today, DateTime.Today.AddDays(1));
            // One TRAN entry per sent file, each with service ENVIO, read for today and tomorrow.
            Assert.Equal(new[] { "a.xml", "b.txt" }, tran.Select(l => l.Arquivo).OrderBy(s => s));
            Assert.All(tran, l => Assert.Equal("ENVIO", l.Servico));
        }

        [Fact]
        public void RecebeNovosEPorPeriodo()
        {
            EnviaArquivo();
            var u = Prepara("USUARIO1", "xyz789", "U");
            string receb = Destinatario.GetDestinatario(u.Id, "CLIENTE1", 1).Dirreceb;

            Assert.Equal(1, Executa(u, "R").Recebidos);
            Assert.Equal("<exame/>", File.ReadAllText(Path.Combine(receb, "exame.xml")));
            Assert.Equal("RECEBE", Log.ObterListaDeLogs(u.Id, "TRAN", DateTime.Today, DateTime.Today.AddDays(1)).Single().Servico);

            // After the local copy is deleted, R finds nothing new, while P from an hour ago
            // delivers the file again; the hour covers the send made moments earlier.
            File.Delete(Path.Combine(receb, "exame.xml"));
            Assert.Equal(0, Executa(u, "R").Recebidos);
            Assert.Equal(1, Executa(u, "P", DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss")).Recebidos);
            Assert.True(File.Exists(Path.Combine(receb, "exame.xml")));
        }

        [Fact]
        public void RecebeSelecionado()
        {
            EnviaArquivo();
            var u = Prepara("USUARIO1", "xyz789", "U");
            var er = new EnviarReceber(u, new ListView(), new Label(), true);
            // ListaArquivos lists what CLIENTE1 has waiting for today; RecebeSelecao then receives
            // that list without a window.
            var lista = er.ListaArquivos(Destinatario.GetDestinatario(u.Id, "CLIENTE1", 1), DateTime.Today, DateTime.Today.AddDays(1));

            er.RecebeSelecao(lista);

            Assert.Equal(1, er.Recebidos);
            Assert.True(File.Exists(Path.Combine(Destinatario.GetDestinatario(u.Id, "CLIENTE1", 1).Dirreceb, "exame.xml")));
        }

        [Fact]
        public void PastaDeRecebimentoAusenteNaoParaOsOutros()
        {
            EnviaArquivo();
            var u = Prepara("USUARIO1", "xyz789", "U");
            var c2 = Destinatario.GetDestinatario(u.Id, "CLIENTE2", 2);
            // CLIENTE2's receive folder points at a path never created, so its receive fails.
            // CLIENTE1's must still succeed, giving one received, one error, an ERRO row keyed
            // CLIENTE2 and a line in the application log file.
            c2.Dirreceb = Path.Combine(Instalacao.Pasta, "nao-existe");
            Destinatario.Alterar(c2);

            var er = Executa(u, "R");

            Assert.Equal(1, er.Recebidos);
            Assert.Equal(1, er.Erros);
            var erro = Log.ObterListaDeLogs(u.Id, "ERRO", DateTime.Today, DateTime.Today.AddDays(1)).Single();
            Assert.Equal("CLIENTE2", erro.Chave);
            Assert.Contains("CLIENTE2", File.ReadAllText(LogApp.CaminhoLog()));
        }
    }
}
