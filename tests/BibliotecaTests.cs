/*
 * Tests the library against a freshly cleared installation. xUnit builds a new instance for each
 * test, so the constructor's cleanup runs before every test. The static helpers store a login or a
 * destination and hand back the stored object, or make an empty folder. The tests cover deletion,
 * destination and log filtering, folder validation, loading and splitting files, password and key
 * checks, error XML parsing and connection closing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ComunicaCoreSQLite;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using ComunicaCoreSQLite.Util;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>The library's own rules, against a database made from the shipped schema.</summary>
    public class BibliotecaTests
    {
        public BibliotecaTests()
        {
            // The value is discarded; the read matters only for what the getter does, and it has
            // to come before Limpa.
            var _ = Instalacao.Pasta;
            Instalacao.Limpa();
        }

        public static LoginInfo NovoLogin(string chave, string senha, string tipo)
        {
            // The login is read back by key, so the returned object carries the stored Id that the
            // other helpers and assertions use.
            Login.Incluir(new LoginInfo(0, chave, senha, "Nome " + chave, tipo));
            return Login.GetLoginPeloChave(chave);
        }

        public static DestinatarioInfo NovoDestinatario(LoginInfo login, string chave, string origem, int metodo = 1, string nmmetodo = "XML", string envio = "", string receb = "")
        {
            // Id is the owning login's Id, which ties the destination to that login. Both flags
            // are set to true so the destination counts as active and sending.
            var d = new DestinatarioInfo { Id = login.Id, ChaveDest = chave, CdOrigem = origem, IdMetodo = metodo, NmMetodo = nmmetodo, Direnvio = envio, Dirreceb = receb, IdEnviaArquivo = true, IdMetodoAtivo = true };
            Destinatario.Incluir(d);
            Destinatario.Alterar(d);
            return d;
        }

        public static string NovaPasta()
        {
            // A GUID name gives a new, empty folder on each call, so tests never see each other's
            // files.
            string p = Path.Combine(Instalacao.Pasta, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(p);
            return p;
        }

        [Fact]
        public void ExcluirLoginRemoveLogEDestinatarios()
        {
            // Both logins point at the same destination key and get one error log each. Deleting a
            // must leave b's rows alone, which shows the removal goes by login Id and not by
            // destination key.
            var a = NovoLogin("CLIENTE1", "abc123", "C");
            var b = NovoLogin("CLIENTE2", "abc456", "C");
            NovoDestinatario(a, "USUARIO1", "A");
            NovoDestinatario(b, "USUARIO1", "A");
            LogApp.GeraLogErro(a, "ENVIO", "USUARIO1", "x.xml", "falha", false);
            LogApp.GeraLogErro(b, "ENVIO", "USUARIO1", "x.xml", "falha", false);

            Login.Excluir(a.Id);

            Assert.Null(Login.GetLoginPeloID(a.Id));
            Assert.Empty(Destinatario.ListaDestinatarioTreeView(a.Id));
            Assert.Empty(Log.ObterListaDeLogs(a.Id, "ERRO", DateTime.Today, DateTime.Today.AddDays(1)));
            Assert.Single(Destinatario.ListaDestinatarioTreeView(b.Id));
            Assert.Single(Log.ObterListaDeLogs(b.Id, "ERRO", DateTime.Today, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void ListaDestinatarioPorProcessoMantemOrigemAOsDoisLados()
        {
            // A "U" login: origin "A" shows up for both processes, "U" only for sending and "C"
            // only for receiving.
            var u = NovoLogin("USUARIO1", "xyz789", "U");
            NovoDestinatario(u, "AMBOS", "A");
            NovoDestinatario(u, "ENVIA", "U");
            NovoDestinatario(u, "RECEBE", "C");

            var envio = Destinatario.ListaDestinatario(u, Destinatario.tpProcesso.Enviar).Select(d => d.ChaveDest);
            var receb = Destinatario.ListaDestinatario(u, Destinatario.tpProcesso.Receber).Select(d => d.ChaveDest);

            Assert.Equal(new[] { "AMBOS", "ENVIA" }, envio);
            Assert.Equal(new[] { "AMBOS", "RECEBE" }, receb);
        }

        [Fact]
        public void ObterListaDeLogsFiltraPorIdTipoEPeriodo()
        {
            var a = NovoLogin("CLIENTE1", "abc123", "C");
            Log.Incluir(new LogInfo(0, a.Id, DateTime.Today.AddHours(10), "ENVIO", "U1", "hoje.xml", "TRAN", "", ""));
            Log.Incluir(new LogInfo(0, a.Id, DateTime.Today.AddDays(-5), "ENVIO", "U1", "antigo.xml", "TRAN", "", ""));
            Log.Incluir(new LogInfo(0, a.Id, DateTime.Today.AddHours(11), "ENVIO", "U1", "erro.xml", "ERRO", "falha", ""));
            // Same type and same day, but an Id that belongs to no login, so the Id filter is what
            // keeps it out.
            Log.Incluir(new LogInfo(0, a.Id + 1, DateTime.Today.AddHours(12), "ENVIO", "U1", "outro.xml", "TRAN", "", ""));

            // The upper bound is 23:59:59 today. The 5-day-old row falls outside the period and
            // the 11:00 row has type ERRO, so only the 10:00 row is left.
            var logs = Log.ObterListaDeLogs(a.Id, "TRAN", DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1));

            Assert.Equal(new[] { "hoje.xml" }, logs.Select(l => l.Arquivo));
        }

        [Fact]
        public void ValidatePathDestinoConformeOrigemETipo()
        {
            // For this "C" login, AMBOS (origin A) lacks a receiving folder and ENVIA (origin C)
            // has a sending folder that does not exist. RECEBE (origin U) is checked only on its
            // receiving folder, which exists, so its empty sending folder gives no message. That
            // leaves two lines, in the order the destinations were added.
            string existe = NovaPasta();
            var c = NovoLogin("CLIENTE1", "abc123", "C");
            NovoDestinatario(c, "AMBOS", "A", envio: existe, receb: "");
            NovoDestinatario(c, "ENVIA", "C", envio: existe + "/nao", receb: "");
            NovoDestinatario(c, "RECEBE", "U", envio: "", receb: existe);
            string msg = "";

            Assert.False(Configuracoes.ValidatePathDestino(c, ref msg));
            var linhas = msg.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, linhas.Length);
            Assert.Contains("\"Dir. Recebimento\" para o Destinatário AMBOS não foi configurado", linhas[0]);
            Assert.Contains("\"Dir. Envio\" para o Destinatário ENVIA não existe", linhas[1]);
        }

        /// <summary>
        /// Runs CarregaArquivos for the given flag and returns the ListView it filled, so a test
        /// can inspect the listed files.
        /// </summary>
        private static ListView Lista(string flag, LoginInfo login, DestinatarioInfo dest)
        {
            var lv = new ListView();
            new CarregaArquivos(flag, login, dest, lv, new Label(), true).Execute();
            return lv;
        }

        [Fact]
        public void CarregaArquivosRegistraExtensaoInvalida()
        {
            string pasta = NovaPasta();
            File.WriteAllText(Path.Combine(pasta, "bom.xml"), "<a/>");
            File.WriteAllText(Path.Combine(pasta, "ruim.pdf"), "x");
            File.WriteAllText(Path.Combine(pasta, "metodo.csv"), "x");
            var c = NovoLogin("CLIENTE1", "abc123", "C");
            var d = NovoDestinatario(c, "USUARIO1", "A", envio: pasta);
            // Set only on the object after it is stored, so CarregaArquivos gets this value
            // directly from the argument.
            d.CdMetodoExtensao = ".XML;.pdf";

            var lv = Lista("E", c, d);

            // All three files are listed, including the two that are rejected.
            Assert.Equal(3, lv.Items.Count);
            // bom.xml matches ".XML" despite the case difference. ruim.pdf, whose extension is in
            // the list, and metodo.csv, whose extension is not, each get a different message.
            var erros = Log.ObterListaDeLogs(c.Id, "ERRO", DateTime.Today, DateTime.Today.AddDays(1)).Select(l => Path.GetFileName(l.Arquivo) + ":" + l.Erro).OrderBy(s => s);
            Assert.Equal(new[] { "metodo.csv:Extensão do arquivo inválida para o método !", "ruim.pdf:Extensão do arquivo inválida !" }, erros);

            // A sending folder that does not exist: even in this case, the ListView must come back
            // usable.
            var semPasta = NovoDestinatario(c, "USUARIO2", "A", envio: Path.Combine(pasta, "nao-existe"));
            Assert.NotEqual(0, Lista("E", c, semPasta).Items.Add("").Bounds.Width);  // the list is out of BeginUpdate
        }

        [Fact]
        public void CarregaArquivosDivideLotes()
        {
            string pasta = NovaPasta();
            // Two raexame elements under one inserera. With this method name, the file is replaced
            // by one part per raexame, each with an upper-case ".XML" extension.
            File.WriteAllText(Path.Combine(pasta, "lote.xml"), "<inserera codigors=\"9\"><raexame codexame=\"1\"/><raexame codexame=\"2\"/></inserera>");
            var c = NovoLogin("CLIENTE1", "abc123", "C");
            var d = NovoDestinatario(c, "USUARIO1", "A", nmmetodo: "RS-EV-TASY-WS", envio: pasta);

            Lista("E", c, d);

            Assert.Equal(new[] { "lote_1.XML", "lote_2.XML" }, Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(s => s));
            Assert.DoesNotContain("codexame=\"2\"", File.ReadAllText(Path.Combine(pasta, "lote_1.XML")));

            // Method id 36 splits as well, but keeps the lower-case extension. The infose element
            // is copied into every part.
            string pasta36 = NovaPasta();
            File.WriteAllText(Path.Combine(pasta36, "pedido.xml"), "<inserera a=\"1\"><infose x=\"1\"/><raexame n=\"1\"/><raexame n=\"2\"/></inserera>");
            // A name with two dots shows that the part number goes before the last extension only:
            // "pedido.b.xml" gives "pedido.b_1.xml".
            File.Copy(Path.Combine(pasta36, "pedido.xml"), Path.Combine(pasta36, "pedido.b.xml"));
            var d36 = NovoDestinatario(c, "USUARIO2", "A", metodo: 36, envio: pasta36);

            Lista("E", c, d36);

            // Ordinal order puts "pedido.b_" ahead of "pedido_", because '.' (0x2E) sorts before
            // '_' (0x5F).
            Assert.Equal(new[] { "pedido.b_1.xml", "pedido.b_2.xml", "pedido_1.xml", "pedido_2.xml" }, Directory.GetFiles(pasta36).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal));
            string parte = File.ReadAllText(Path.Combine(pasta36, "pedido_2.xml"));
            Assert.Contains("infose", parte);
            Assert.Contains("n=\"2\"", parte);
            Assert.DoesNotContain("n=\"1\"", parte.Replace("x=\"1\"", ""));
        }

        [Fact]
        public void CriticaSenhaEValidaLogin()
        {
            var l = new LoginInfo();
            string erro = "";
            // Six characters is the minimum: "abc12" fails with the length message. "abcdefghi"
            // also fails even though it is longer and has only letters; this test does not check
            // its message.
            Assert.False(l.CriticaSenha("", ref erro));
            Assert.False(l.CriticaSenha("abc12", ref erro));
            Assert.Equal("A senha deve ter 6 caracteres no mínimo.", erro);
            Assert.False(l.CriticaSenha("abcdefghi", ref erro));
            Assert.False(l.CriticaSenha("abc-12", ref erro));
            Assert.Equal("A senha deve possuir apenas letras e números.", erro);
            Assert.True(l.CriticaSenha("abc123", ref erro));
            // Letters, digits, underscore, dot and hyphen pass. An accented letter with a space
            // fails.
            Assert.True(l.ValidaLogin("CLI_1.a-b"));
            Assert.False(l.ValidaLogin("CLÍ 1"));
        }

        [Fact]
        public void TrataErroLeCodigoEMensagem()
        {
            // A well-formed erro element comes back as "codigo : mensagem". Text that is not XML
            // comes back with the "Função trataErro : " prefix instead of throwing.
            Assert.Equal("2 : Senha inválida", SuporteXML.trataErro("<erro><codigo>2</codigo><mensagem>Senha inválida</mensagem></erro>"));
            Assert.StartsWith("Função trataErro : ", SuporteXML.trataErro("texto solto"));
            // The "]]>" sequence is dropped, not escaped, so the parsed value is "ab".
            Assert.Equal("ab", XElement.Parse("<t>" + SuporteXML.FormataTextoXML("a]]>b") + "</t>").Value);
        }

        [Fact]
        public void LeiturasFechamAConexao()
        {
            var c = NovoLogin("CLIENTE1", "abc123", "C");
            var abertas = new System.Collections.Generic.HashSet<object>();
            // Connection.Changed is static and reports every SQLite connection. The set keeps the
            // senders that were opened and not yet closed.
            SQLiteConnectionEventHandler conta = (s, e) =>
            {
                if (e.EventType == SQLiteConnectionEventType.Opened) abertas.Add(s);
                if (e.EventType == SQLiteConnectionEventType.Closed) abertas.Remove(s);
            };
            SQLiteConnection.Changed += conta;
            try
            {
                Login.GetLoginPeloID(c.Id);
                SQLiteHelper.ExecuteDataSet(SQLiteHelper.CONN_STRING, CommandType.Text, "SELECT * FROM login");
                // Closing the reader has to close its connection too, or this connection stays in
                // the set.
                SQLiteHelper.ExecuteReaderOutPut(SQLiteHelper.CONN_STRING, CommandType.Text, "SELECT * FROM login").Close();
            }
            finally { SQLiteConnection.Changed -= conta; }
            Assert.Empty(abertas);
        }
    }
}
