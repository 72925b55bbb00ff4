/*
 * Drives the configuration windows without a user: each test shows a form, sets its private
 * controls through reflection, invokes its private click handlers, and then checks what reached
 * the database, a settings file, a job file or the main window. Handlers that open modal dialogs
 * run inside ComDialogos, whose timer fills in folder pickers and closes message boxes so the test
 * thread does not stay blocked. Tables are emptied before each test, but files written under the
 * shared installation folder remain for the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>The Configurar menu: folders, proxy, scheduled task and run order.</summary>
    public class ConfigurarTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every one of
        /// them.
        /// </summary>
        public ConfigurarTests()
        {
            // Reading Pasta runs the static constructor first, so the ini file and the database
            // exist before Limpa touches the tables.
            var _ = Instalacao.Pasta;
            Instalacao.Limpa();
        }

        /// <summary>
        /// Reads a private instance field such as a designer control; a misspelled name makes
        /// GetField return null and the call throws.
        /// </summary>
        static T Campo<T>(object form, string nome) => (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Handlers receive a null sender and EventArgs.Empty, so only handlers that ignore sender
        /// can be driven this way.
        /// </summary>
        static void Aciona(object form, string metodo) => form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Runs acao while a timer answers each modal dialog: frmDiretorio gets caminho and OK,
        /// any other (a MessageBox) is closed. Returns the captions of the closed ones.
        /// </summary>
        static List<string> ComDialogos(Action acao, string caminho)
        {
            var fechados = new List<string>();
            // The timer ticks on the UI thread while a modal dialog's loop pumps messages, which
            // is exactly when acao is blocked waiting for that dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because closing a form removes it from OpenForms while
                // the loop is still running.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var dir = f as frmDiretorio;
                    if (dir != null) { dir.Diretorio = caminho; Aciona(dir, "btnOK_Click"); }
                    else { fechados.Add(f.Text); f.Close(); }
                }
            };
            timer.Start();
            // Disposing in finally stops the timer even when acao throws, so it cannot answer
            // dialogs opened by a later test.
            try { acao(); } finally { timer.Dispose(); }
            return fechados;
        }

        static string NovaPasta(string nome) => Directory.CreateDirectory(Path.Combine(Instalacao.Pasta, nome)).FullName;

        [Fact]
        public void DiretoriosAlteradosERecusadosQuandoJaUsados()
        {
            Login.Incluir(new LoginInfo(0, "CLIENTE1", "abc123", "Cliente Um", "C"));
            var login = Login.GetLoginPeloChave("CLIENTE1");
            string usado = NovaPasta("usado"), envio = NovaPasta("envio"), receb = NovaPasta("receb");
            // USUARIO1 is the row the form will edit; USUARIO2 already sends from usado, which
            // makes that folder taken.
            Destinatario.Incluir(new DestinatarioInfo { Id = login.Id, ChaveDest = "USUARIO1", NmMetodo = "XML-RS", IdMetodo = 1, CdOrigem = "A", CdMetodoExtensao = ".xml;.txt", IdEnviaArquivo = true });
            Destinatario.Incluir(new DestinatarioInfo { Id = login.Id, ChaveDest = "USUARIO2", NmMetodo = "TXT-SE", IdMetodo = 2, CdOrigem = "C", Direnvio = usado });
            FormPrincipal.GetInstance().SetaLoginAtivo(login);

            var form = new frmConfigurarDiretorios();
            form.Show();
            // Choosing fresh folders for sending and receiving opens no message, so the returned
            // list of captions is empty.
            Assert.Empty(ComDialogos(() => Aciona(form, "btnEnvio_Click"), envio));
            Assert.Empty(ComDialogos(() => Aciona(form, "btnRecebimento_Click"), receb));
            // Offering usado as the send folder is refused with one warning captioned Atenção, and
            // the first row keeps envio.
            Assert.Equal(new[] { "Atenção" }, ComDialogos(() => Aciona(form, "btnEnvio_Click"), usado));
            Assert.Equal(envio, Campo<ListView>(form, "lvDestinatarios").Items[0].SubItems[2].Text);
            form.Close();

            // The saved row carries both chosen folders, while its extension list is left as it
            // was.
            var d = Destinatario.GetDestinatario(login.Id, "USUARIO1", 1);
            Assert.Equal(envio, d.Direnvio);
            Assert.Equal(receb, d.Dirreceb);
            Assert.Equal(".xml;.txt", d.CdMetodoExtensao);
            // Rebuilding the tree from the database shows the two folders as children of the first
            // node, send before receive.
            FormPrincipal.GetInstance().FillTree(0);
            Assert.Equal(new[] { envio, receb }, FormPrincipal.GetInstance().TVDestinatarios.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ConexaoGravadaRelidaEUsadaPeloServico()
        {
            string arquivo = Path.Combine(Instalacao.Pasta, "Comunica.proxy.xml");
            // Deleting the file first makes the form open with no proxy configured; the finally
            // block removes it again for later tests.
            File.Delete(arquivo);
            try
            {
                var form = new frmConfigurarConexao();
                form.Show();
                Assert.False(Campo<CheckBox>(form, "chkUsaProxy").Checked);
                Campo<CheckBox>(form, "chkUsaProxy").Checked = true;
                Campo<TextBox>(form, "txtHTTP").Text = "127.0.0.1";
                // A non-numeric port makes saving show exactly one message; caminho is null
                // because no folder picker is expected here.
                Campo<TextBox>(form, "txtPorta").Text = "porta";
                Assert.Single(ComDialogos(() => Aciona(form, "btnGravar_Click"), null));
                Campo<TextBox>(form, "txtPorta").Text = "3128";
                Campo<TextBox>(form, "txtUsuario").Text = "proxyuser";
                Campo<TextBox>(form, "txtSenha").Text = "segredo";
                // Called without ComDialogos, so a valid save must open no modal dialog, or the
                // test would block at this call.
                Aciona(form, "btnGravar_Click");

                // A fresh form reads the settings back, which shows they were persisted and not
                // just held by the first form.
                var relido = new frmConfigurarConexao();
                relido.Show();
                Assert.True(Campo<CheckBox>(relido, "chkUsaProxy").Checked);
                Assert.Equal("3128", Campo<TextBox>(relido, "txtPorta").Text);
                Assert.Equal("segredo", Campo<TextBox>(relido, "txtSenha").Text);
                relido.Close();

                var proxy = (WebProxy)ServicoWS.GetInstance().Proxy;
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), proxy.Address);
                Assert.Equal("proxyuser", ((NetworkCredential)proxy.Credentials).UserName);
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void TarefaCriadaComHorario()
        {
            string pasta = Path.Combine(Instalacao.Pasta, "Tarefas");
            // The job file is later read from this folder inside the temporary installation; the
            // variable stays set for the rest of the run.
            Environment.SetEnvironmentVariable("COMUNICA_TAREFAS", pasta);
            // No task exists yet because Pasta is new for each run and only this test works under
            // Tarefas.
            Assert.False(Program.ExisteTarefa());
            Program.CriaTarefa("cliente1");
            Assert.True(Program.ExisteTarefa());

            var form = new frmHorarioExecucao();
            form.Show();
            // Only the time part matters: today plus 7 h 45 min is expected back as Daily=07:45 in
            // the job file and as 07:45 in a reopened form.
            Campo<DateTimePicker>(form, "dtpHorario").Value = DateTime.Today.AddHours(7).AddMinutes(45);
            Aciona(form, "btnGravar_Click");

            string tarefa = File.ReadAllText(Path.Combine(pasta, "Auto Comunica.job"));
            Assert.Contains("CydaVio.exe", tarefa);
            Assert.Contains("Daily=07:45", tarefa);
            var relido = new frmHorarioExecucao();
            relido.Show();
            Assert.Equal("07:45", Campo<DateTimePicker>(relido, "dtpHorario").Value.ToString("HH:mm"));
            relido.Close();
        }

        [Fact]
        public void OrdemDeExecucaoGravada()
        {
            int ordem = 0;
            foreach (var chave in new[] { "CHAVEA", "CHAVEB", "CHAVEC" })
            {
                Login.Incluir(new LoginInfo(0, chave, "abc123", chave, "C"));
                // Orders 1, 2 and 3 make the list open as CHAVEA, CHAVEB, CHAVEC.
                Login.AlterarOrdem(chave, ++ordem);
            }

            var form = new frmOrdemExecucao();
            form.Show();
            // Moving index 2 up twice: [A, B, C] becomes [A, C, B], then [C, A, B].
            Campo<ListBox>(form, "lstChaves").SelectedIndex = 2;
            Aciona(form, "btnSubir_Click");
            Aciona(form, "btnSubir_Click");
            Aciona(form, "btnGravar_Click");

            var esperado = new[] { "CHAVEC", "CHAVEA", "CHAVEB" };
            // The saved order is both what ObterListaLogin returns and what a reopened form lists.
            Assert.Equal(esperado, Login.ObterListaLogin().Select(l => l.Chave));
            var relido = new frmOrdemExecucao();
            relido.Show();
            Assert.Equal(esperado, Campo<ListBox>(relido, "lstChaves").Items.Cast<string>());
            relido.Close();
        }
    }
}
