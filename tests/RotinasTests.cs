/*
 * Drives the Rotinas forms end to end against the web service that Servico.Inicia starts before
 * each test. The constructor empties the installation, registers CLIENTE1 and USUARIO1, pulls
 * their partners from that service and gives each partnership its own send and receive folders.
 * Envia puts two files in CLIENTE1's folder for USUARIO1 and runs the send window; the receive
 * tests then switch the active login on the FormPrincipal singleton to USUARIO1 and check what
 * arrived. Private controls and click handlers are reached by reflection through Campo and Chama,
 * so those names must match the forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>
    /// The Rotinas menu's forms, built as FormPrincipal builds them and shown without ShowDialog
    /// (under Mono, Show raises Shown at once), against the stand-in service: CLIENTE1 sends to
    /// USUARIO1 through their "A" partnership.
    /// </summary>
    public class RotinasTests
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's folders apart; Registra nests them as
        /// pasta, key, partner, then envio or receb.
        /// </summary>
        private readonly string pasta = Path.Combine(Instalacao.Pasta, Guid.NewGuid().ToString("N"));
        private readonly LoginInfo cliente, usuario;

        public RotinasTests()
        {
            // Order matters: Registra runs UpdateDestinatarios, which talks to the service, so the
            // service must be running and its URL set before the logins are registered.
            Servico.Inicia();
            Instalacao.Limpa();
            cliente = Registra("CLIENTE1", "abc123", "C");
            usuario = Registra("USUARIO1", "xyz789", "U");
        }

        [Fact]
        public void EnviaDaPastaDoParceiro()
        {
            // The send folder must be empty after sending, and there must be two TRAN entries, one
            // per file, dated between yesterday and tomorrow.
            Assert.Empty(Directory.GetFiles(Envia()));
            Assert.Equal(2, Log.ObterListaDeLogs(cliente.Id, "TRAN", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1)).Count);
        }

        [Fact]
        public void RecebeOQueOParceiroEnviouEAvisaQuandoNaoHaNovos()
        {
            Envia();
            FormPrincipal.GetInstance().SetaLoginAtivo(usuario);
            // The first receive takes both files; the second run on the same partnership must
            // report that nothing new is left to receive.
            Assert.Equal("2 arquivo(s) recebido(s).", Executa(new frmComunicacao("R", false)));
            Assert.Equal(new[] { "a.xml", "b.txt" }, Recebidos());
            Assert.Equal("Nenhum arquivo novo a receber.", Executa(new frmComunicacao("R", false)));
        }

        [Fact]
        public void RecebePorPeriodoDepoisDeReceber()
        {
            Envia();
            FormPrincipal.GetInstance().SetaLoginAtivo(usuario);
            Executa(new frmComunicacao("R", false));
            // Deleting the received copies shows that the period receive below fetches again the
            // files the plain receive already took.
            foreach (string arquivo in Directory.GetFiles(PastaRecebimento()))
                File.Delete(arquivo);

            // The start date is frmFiltroData's default, formatted as yyyy-MM-dd HH:mm:ss, so the
            // test uses the period the filter window would offer.
            var filtro = new frmFiltroData();
            string datainicio = filtro.DataInicio.ToString("yyyy-MM-dd HH:mm:ss");
            filtro.Dispose();
            Assert.Equal("2 arquivo(s) recebido(s).", Executa(new frmComunicacao("P", datainicio, false)));
            Assert.Equal(new[] { "a.xml", "b.txt" }, Recebidos());
        }

        [Fact]
        public void RecebeSoOArquivoMarcado()
        {
            Envia();
            FormPrincipal.GetInstance().SetaLoginAtivo(usuario);
            var filtro = new frmFiltroReceberArquivos();
            filtro.Show();
            // btnPesquisar_Click fills lvArquivos with the files the partner has waiting; both
            // sent files must be listed.
            Chama(filtro, "btnPesquisar_Click");
            ListView lista = Campo<ListView>(filtro, "lvArquivos");
            Assert.Equal(2, lista.Items.Count);
            // Only the second item is checked, so btnOK_Click must keep just that entry in
            // ListaArqcom, with checkedMark set.
            lista.Items[1].Checked = true;
            Chama(filtro, "btnOK_Click");
            Assert.Equal(DialogResult.OK, filtro.DialogResult);
            ArqcomDTO escolhido = Assert.Single(filtro.ListaArqcom);
            Assert.True(escolhido.checkedMark);

            var receber = new frmReceberArquivos();
            // ListaSelecao is set before Show because the receive runs when the form is shown and
            // lblResumo is read straight afterwards.
            receber.ListaSelecao = filtro.ListaArqcom;
            receber.Show();
            Assert.Equal("1 arquivo(s) recebido(s), 0 com erro.", Campo<Label>(receber, "lblResumo").Text);
            receber.Close();
            // Only the checked file reaches USUARIO1's receive folder.
            Assert.Equal(new[] { escolhido.nmArqcom }, Recebidos());
        }

        /// <summary>A key with its partners from the service, each with new send and receive folders.</summary>
        private LoginInfo Registra(string chave, string senha, string tipo)
        {
            Login.Incluir(new LoginInfo(0, chave, senha, chave, tipo));
            // The login is read back by key to get its stored Id, which the partner queries below
            // use.
            LoginInfo login = Login.GetLoginPeloChave(chave);
            new UpdateDestinatarios(login).Execute();
            foreach (DestinatarioInfo d in Destinatario.ListaDestinatario(login.Id, true))
            {
                // Each partner is fetched again by login, key and method before its folders are
                // changed, and Alterar saves them.
                DestinatarioInfo dest = Destinatario.GetDestinatario(login.Id, d.ChaveDest, d.IdMetodo);
                dest.Direnvio = Directory.CreateDirectory(Path.Combine(pasta, chave, d.ChaveDest, "envio")).FullName;
                dest.Dirreceb = Directory.CreateDirectory(Path.Combine(pasta, chave, d.ChaveDest, "receb")).FullName;
                Destinatario.Alterar(dest);
            }
            return login;
        }

        /// <summary>Rotinas > Enviar Arquivos as CLIENTE1 with two files waiting; returns the send folder.</summary>
        private string Envia()
        {
            FormPrincipal.GetInstance().SetaLoginAtivo(cliente);
            // Method 1 is the CLIENTE1 to USUARIO1 partnership used by every test here.
            string envio = Destinatario.GetDestinatario(cliente.Id, "USUARIO1", 1).Direnvio;
            File.WriteAllText(Path.Combine(envio, "a.xml"), "<a/>");
            File.WriteAllText(Path.Combine(envio, "b.txt"), "b");
            Assert.Equal("2 arquivo(s) enviado(s).", Executa(new frmComunicacao("E", false)));
            return envio;
        }

        private string PastaRecebimento()
        {
            return Destinatario.GetDestinatario(usuario.Id, "CLIENTE1", 1).Dirreceb;
        }

        private string[] Recebidos()
        {
            return Directory.GetFiles(PastaRecebimento()).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>Shows the window (the exchange runs in Shown), checks it shows the log, and returns its summary line.</summary>
        private static string Executa(frmComunicacao frm)
        {
            frm.Show();
            // DoEvents lets pending window messages run before the log and summary are read.
            Application.DoEvents();
            // The log must reach its end line, showing the whole exchange finished inside Show.
            Assert.Contains("Fim da comunicação", Campo<TextBox>(frm, "txtLog").Text);
            string resumo = Campo<Label>(frm, "lblResumo").Text;
            frm.Close();
            return resumo;
        }

        private static T Campo<T>(Form form, string nome)
        {
            // If the control is renamed, GetField returns null and GetValue throws
            // NullReferenceException, failing the test.
            return (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Chama(Form form, string metodo)
        {
            // Calls a private event handler as a click would, with a null sender and empty
            // arguments.
            form.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
