/*
 * Exercises the Sistema and Exibir menu forms, mostly without showing them. Each test fills
 * private controls by reflection, calls a private handler, and checks the database, the active
 * login, or the main window's list and label. Responde answers the message box a handler opens and
 * returns its text, so a test can check both the message and what follows a Yes, No or OK answer.
 * The constructor stores CLIENTE1 and makes it the active login before every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Util;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>The Sistema and Exibir menus' forms, driven through their private handlers.</summary>
    public class MenusTests
    {
        private readonly LoginInfo login;

        public MenusTests()
        {
            var _ = Instalacao.Pasta;
            Instalacao.Limpa();
            Login.Incluir(new LoginInfo(0, "CLIENTE1", "abc123", "Cliente Um", "C"));
            login = Login.GetLoginPeloChave("CLIENTE1");
            // The password and delete-key tests below are checked against this active login.
            FormPrincipal.GetInstance().SetaLoginAtivo(login);
        }

        [Fact]
        public void AlteraSenhaERecusaSenhaAtualErrada()
        {
            var frm = new frmNovaSenha();
            Campo<TextBox>(frm, "txtSenhaAtual").Text = "errada1";
            Campo<TextBox>(frm, "txtNovaSenha").Text = "novas1";
            Campo<TextBox>(frm, "txtConfirmaSenha").Text = "novas1";
            // A wrong current password shows this message and leaves the stored password at
            // abc123.
            Assert.Equal("A senha atual não confere.", Responde(DialogResult.OK, () => Chama(frm, "btnOK_Click")));
            Assert.Equal("abc123", Login.GetLoginPeloID(login.Id).Senha);

            Campo<TextBox>(frm, "txtSenhaAtual").Text = "abc123";
            // With the right current password no message opens, so Responde returns null, and the
            // new password reaches both the database and the active login.
            Assert.Null(Responde(DialogResult.OK, () => Chama(frm, "btnOK_Click")));
            Assert.Equal("novas1", Login.GetLoginPeloID(login.Id).Senha);
            Assert.Equal("novas1", FormPrincipal.GetInstance().LoginAtivo.Senha);
        }

        [Fact]
        public void ExcluiChaveComDestinatariosELog()
        {
            Login.Incluir(new LoginInfo(0, "CLIENTE2", "abc456", "Cliente Dois", "C"));
            Login.Incluir(new LoginInfo(0, "CLIENTE3", "abc789", "Cliente Tres", "C"));
            var outro = Login.GetLoginPeloChave("CLIENTE2");
            Destinatario.Incluir(new DestinatarioInfo { Id = outro.Id, ChaveDest = "USUARIO1", CdOrigem = "C", IdMetodo = 2, NmMetodo = "TXT-SE" });
            Log.Incluir(new LogInfo(0, outro.Id, DateTime.Now, "ENVIO", "USUARIO1", "a.txt", "TRAN", "", ""));

            var frm = new frmExcluirChave();
            frm.Show();
            var lista = Campo<ListView>(frm, "LVChaves").Items.Cast<ListViewItem>();
            // The active key CLIENTE1 is not offered; OrderBy makes the check independent of the
            // list's order.
            Assert.Equal(new[] { "CLIENTE2", "CLIENTE3" }, lista.Select(i => i.Text).OrderBy(t => t));
            lista.First(i => i.Text == "CLIENTE2").Selected = true;

            // Answering No to the confirmation, whose text names CLIENTE2, keeps the key.
            Assert.Contains("CLIENTE2", Responde(DialogResult.No, () => Chama(frm, "btnExcluir_Click")));
            Assert.NotNull(Login.GetLoginPeloChave("CLIENTE2"));

            Responde(DialogResult.Yes, () => Chama(frm, "btnExcluir_Click"));
            Assert.Null(Login.GetLoginPeloChave("CLIENTE2"));
            Assert.NotNull(Login.GetLoginPeloChave("CLIENTE3"));
            // Yes removes the key together with its partners and log rows, and leaves CLIENTE3 in
            // place.
            Assert.Empty(Destinatario.ListaDestinatarioTreeView(outro.Id));
            Assert.Empty(Log.ObterListaDeLogs(outro.Id, "TRAN", DateTime.Today, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void RelatorioEnviadosRecebidosPeloPeriodo()
        {
            Log.Incluir(new LogInfo(0, login.Id, DateTime.Now, "ENVIO", "USUARIO1", "a.xml", "TRAN", "", ""));
            // Only a.xml and b.xml are expected in the report: velho.xml is ten days old and c.xml
            // is logged as an error.
            Log.Incluir(new LogInfo(0, login.Id, DateTime.Today.AddDays(-1).AddHours(23), "RECEBE", "USUARIO2", "b.xml", "TRAN", "", ""));
            Log.Incluir(new LogInfo(0, login.Id, DateTime.Today.AddDays(-10), "ENVIO", "USUARIO1", "velho.xml", "TRAN", "", ""));
            LogApp.GeraLogErro(login, "ENVIO", "USUARIO1", "c.xml", "falhou", false);

            var frm = new frmFiltroLogTrans();
            Campo<DateTimePicker>(frm, "dtpDataInicio").Value = DateTime.Today;
            Campo<DateTimePicker>(frm, "dtpDataFim").Value = DateTime.Today.AddDays(-1);
            // A start after the end is refused with a message, and DialogResult stays None, so the
            // form stays open.
            Assert.Contains("Período inválido", Responde(DialogResult.OK, () => Chama(frm, "btnOK_Click")));
            Assert.Equal(DialogResult.None, frm.DialogResult);

            Campo<DateTimePicker>(frm, "dtpDataInicio").Value = DateTime.Today.AddDays(-1);
            Campo<DateTimePicker>(frm, "dtpDataFim").Value = DateTime.Today;
            Chama(frm, "btnOK_Click");
            var lv = FormPrincipal.GetInstance().LVArquivos;
            // Tag SLTRAN marks the transfer report, with 5 columns and 2 rows, a.xml before b.xml,
            // so the newest row comes first.
            Assert.Equal(new object[] { "SLTRAN", 5, 2 }, new object[] { lv.Tag, lv.Columns.Count, lv.Items.Count });
            // Only the first 10 characters of the date column are compared, which is the
            // dd/MM/yyyy part.
            Assert.Equal(new[] { "", "USUARIO1", DateTime.Now.ToString("dd/MM/yyyy"), "a.xml", "ENVIO" },
                new[] { lv.Items[0].Text, lv.Items[0].SubItems[1].Text, lv.Items[0].SubItems[2].Text.Substring(0, 10), lv.Items[0].SubItems[3].Text, lv.Items[0].SubItems[4].Text });
            Assert.Equal("b.xml", lv.Items[1].SubItems[3].Text);
            Assert.Equal("2 - Registros", FormPrincipal.GetInstance().lblNumDocs.Text);
        }

        [Fact]
        public void RelatorioErrosComDetalhe()
        {
            LogApp.GeraLogErro(login, "ENVIO", "USUARIO1", "a.xml", "Extensão não permitida", false);
            LogApp.GeraLogErro(login, "RECEBE", "USUARIO2", "b.txt", "Token inválido", false);
            Log.Incluir(new LogInfo(0, login.Id, DateTime.Now, "ENVIO", "USUARIO1", "c.xml", "TRAN", "", ""));

            var frm = new frmFiltroLogErro();
            // The filter runs with the form's own dates; both errors appear and the TRAN row does
            // not.
            Chama(frm, "btnOK_Click");
            var lv = FormPrincipal.GetInstance().LVArquivos;
            Assert.Equal(new object[] { "SLERRO", 6, 2 }, new object[] { lv.Tag, lv.Columns.Count, lv.Items.Count });
            // Each error row carries a Tag, and column 5 holds the error message.
            Assert.All(lv.Items.Cast<ListViewItem>(), i => Assert.NotNull(i.Tag));
            Assert.Equal(new[] { "Extensão não permitida", "Token inválido" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text).OrderBy(t => t));
            Assert.Equal("2 - Registros", FormPrincipal.GetInstance().lblNumDocs.Text);

            // The detail form shows the message passed to its constructor.
            var detalhe = new frmLogErro(lv.Items[0].SubItems[5].Text);
            Assert.Equal(lv.Items[0].SubItems[5].Text, Campo<TextBox>(detalhe, "txtMensagem").Text);
        }

        [Fact]
        public void ExibeLogDaUltimaExecucao()
        {
            // With no log file, loading shows a not-found message instead of failing.
            File.Delete(LogApp.CaminhoLog());
            var frm = new frmLogExecucao();
            Chama(frm, "frmLogExecucao_Load");
            Assert.Contains("não foi encontrado", Campo<TextBox>(frm, "txtLog").Text);

            // Each GravaLog line comes back prefixed with the key in brackets, as in [CLIENTE1].
            LogApp.GravaLog("CLIENTE1", "2 arquivo(s) enviado(s)", false);
            LogApp.GravaLog("CLIENTE1", "1 arquivo(s) recebido(s)", true);
            Chama(frm, "frmLogExecucao_Load");
            string texto = Campo<TextBox>(frm, "txtLog").Text;
            Assert.Contains("[CLIENTE1] 2 arquivo(s) enviado(s)", texto);
            Assert.Contains("[CLIENTE1] 1 arquivo(s) recebido(s)", texto);
        }

        private static T Campo<T>(object form, string nome)
        {
            // GetField with NonPublic does not return private fields declared on a base class, so
            // the loop climbs BaseType until a type declares nome.
            Type t = form.GetType();
            while (t.GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Chama(object form, string metodo)
        {
            // Same climb for private methods that are declared on a base form.
            Type t = form.GetType();
            while (t.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            t.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs acao, answering the MessageBox it opens (Mono's MessageBoxForm); returns its text, or null when none opened.</summary>
        private static string Responde(DialogResult resposta, Action acao)
        {
            string texto = null;
            // The timer can tick only while messages are pumped, such as in the box's modal loop;
            // if acao opens no box and pumps nothing, it returns and the timer is disposed before
            // any tick.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                if (f == null) return;
                // Stopping first means a second box opened by the same action is not answered.
                timer.Stop();
                // msgbox_text is a private field of the box form that holds the text it shows.
                texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Setting DialogResult closes the modal box and hands resposta back to the handler
                // that opened it.
                f.DialogResult = resposta;
            };
            timer.Start();
            try { acao(); } finally { timer.Dispose(); }
            return texto;
        }
    }
}
