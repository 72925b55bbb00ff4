/*
 * Checks start-up and the main window's parts against the SQLite database that Instalacao prepares
 * and Limpa empties before each test. Forms are driven without dialogs: private controls and
 * handlers are reached by reflection, and Mensagens runs an action while a timer closes every
 * message box it opens and keeps their texts, so each test asserts exactly which messages
 * appeared. The tests cover the database checks in Program and VerifcaBase, key registration in
 * frmNovoUsu against the web service, the password check in frmAcesso, and FormPrincipal's partner
 * tree, file list and date sorting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComunicaCoreSQLite;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using Xunit;

namespace Comunica.Tests
{
    /// <summary>Start-up checks, key registration, login and the main window's tree and list.</summary>
    public class StartupTests
    {
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reading Instalacao.Pasta first, as Servico.Inicia also does, makes sure Instalacao is
        /// initialized before Limpa runs.
        /// </summary>
        public StartupTests() { var _ = Instalacao.Pasta; Instalacao.Limpa(); }

        /// <summary>Runs acao, closing every MessageBox it opens; returns their texts.</summary>
        static List<string> Mensagens(Action acao)
        {
            var textos = new List<string>();
            // A WinForms timer ticks on the UI thread; a message box runs its own modal loop,
            // which keeps dispatching the ticks while acao is blocked inside it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Mono's message box is a form of type MessageBoxForm with its text in the private
                // field msgbox_text; ToList copies the open forms first because Close changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                { textos.Add(Campo<string>(f, "msgbox_text")); f.Close(); }
            };
            timer.Start();
            // The timer is disposed even when acao throws, so it cannot close boxes belonging to a
            // later test.
            try { acao(); } finally { timer.Dispose(); }
            return textos;
        }

        static T Campo<T>(object o, string nome) => (T)o.GetType().GetField(nome, Privado).GetValue(o);
        static List<string> Clica(object o, string metodo) => Mensagens(() => o.GetType().GetMethod(metodo, Privado).Invoke(o, new object[] { null, EventArgs.Empty }));
        /// <summary>
        /// Runs raw SQL text on the application's connection string, with no parameters.
        /// </summary>
        static void Sql(string sql) => SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING, CommandType.Text, sql, null);
        static LoginInfo NovoLogin(string chave, string senha, string tipo)
        { Login.Incluir(new LoginInfo(0, chave, senha, "Nome " + chave, tipo)); return Login.GetLoginPeloChave(chave); }

        [Fact]
        public void InicializaDBRecusaBancoAusente()
        {
            // InicializaDB must first succeed; then, with the database file moved aside, it must
            // show one message saying it was not found and return false. The finally moves the
            // file back so later tests still have it.
            string banco = Path.Combine(Instalacao.Pasta, "LorvaRen.sqlite");
            Assert.True(Program.InicializaDB());
            File.Move(banco, banco + ".bak");
            bool ok = true;
            try { Assert.Contains("não foi encontrado", Assert.Single(Mensagens(() => ok = Program.InicializaDB()))); }
            finally { File.Move(banco + ".bak", banco); }
            Assert.False(ok);
        }

        [Fact]
        public void VerifcaBaseAcrescentaColunasUmaVez()
        {
            // The schema is read first and split on semicolons so the finally can recreate both
            // tables from their CREATE TABLE statements; the trailing space in each match keeps
            // other tables whose names start the same out.
            string[] schema = File.ReadAllText(Path.Combine(Instalacao.Raiz, "ComunicaCoreSQLite", "schema.sql")).Split(';');
            try
            {
                // Recreates login and destinatario in an older shape without the newer columns,
                // with one partner row holding only id and key.
                Sql("DROP TABLE login; CREATE TABLE login (id INTEGER PRIMARY KEY AUTOINCREMENT, chave TEXT, senha TEXT, nome TEXT, tipo_instalacao TEXT);" +
                    "DROP TABLE destinatario; CREATE TABLE destinatario (id INTEGER, chavedest TEXT, nm_metodo TEXT); INSERT INTO destinatario (id, chavedest) VALUES (1, 'U1');");
                // Two runs: the first must add the missing columns and the second must find them
                // present, both returning true with no message box.
                for (int vez = 0; vez < 2; vez++)
                    Assert.Empty(Mensagens(() => Assert.True(new VerifcaBase().Execute())));
                Assert.True(SQLiteHelper.ExecuteDataSet(SQLiteHelper.CONN_STRING, CommandType.Text, "SELECT * FROM login").Tables[0].Columns.Contains("ORDEM_EXECUCAO"));
                // The existing partner row must read 1 in the added ID_ENVIA_ARQUIVO column.
                Assert.Equal("1", SQLiteHelper.ExecuteScalar(SQLiteHelper.CONN_STRING, CommandType.Text, "SELECT ID_ENVIA_ARQUIVO FROM destinatario").ToString());
            }
            finally { Sql("DROP TABLE login; DROP TABLE destinatario; " + string.Join(";", schema.Where(c => c.Contains("CREATE TABLE login ") || c.Contains("CREATE TABLE destinatario "))) + ";"); }
        }

        static List<string> Registra(frmNovoUsu frm, string chave, string senha)
        {
            // Each entry is a control name and its value joined by a colon; none of the values
            // here contains a colon.
            foreach (var c in new[] { "txtChave:" + chave, "txtSenha:" + senha, "txtNome:Nome " + chave })
                Campo<TextBox>(frm, c.Split(':')[0]).Text = c.Split(':')[1];
            return Clica(frm, "btnOk_Click");
        }

        [Fact]
        public void NovoUsuRecusaSenhaErradaGravaChaveAceitaUmaVez()
        {
            // Registration authenticates against the web service, so it is started here.
            Servico.Inicia();
            using (var errada = new frmNovoUsu())
                Assert.StartsWith("Não foi possivel efetuar autenticação : ", Assert.Single(Registra(errada, "CLIENTE1", "abc999")));
            Assert.Empty(Login.ObterListaLogin());
            var frm = new frmNovoUsu();
            // The right password stores the key with no message, closes with OK and yields type C,
            // which the test never entered.
            Assert.Empty(Registra(frm, "CLIENTE1", "abc123"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("C", frm.LoginInfo.TipoInstalacao);
            Assert.Equal(frm.LoginInfo.Id, Login.GetLoginPeloChave("CLIENTE1").Id);
            using (var outro = new frmNovoUsu())
                Assert.Contains("já está cadastrada", Assert.Single(Registra(outro, "CLIENTE1", "abc123")));
            Assert.Single(Login.ObterListaLogin());
        }

        [Fact]
        public void AcessoConfereSenha()
        {
            NovoLogin("CLIENTE1", "abc123", "C");
            NovoLogin("USUARIO1", "xyz789", "U");
            var frm = new frmAcesso();
            frm.Show();  // Load lists the stored keys
            var combo = Campo<ComboBox>(frm, "cboChave");
            combo.SelectedIndex = combo.Items.IndexOf("USUARIO1");
            // CLIENTE1's password is typed while USUARIO1 is chosen, so the check must use the
            // selected key.
            Campo<TextBox>(frm, "txtSenha").Text = "abc123";
            Assert.Equal("Senha inválida.", Assert.Single(Clica(frm, "btnOk_Click")));
            // After the refusal the form stays open and unauthenticated.
            Assert.False(frm.Autenticado || frm.IsDisposed);
            Campo<TextBox>(frm, "txtSenha").Text = "xyz789";
            Assert.Empty(Clica(frm, "btnOk_Click"));
            Assert.True(frm.Autenticado);
            // Success also makes USUARIO1 the active login on the FormPrincipal singleton.
            Assert.Equal("USUARIO1", FormPrincipal.GetInstance().LoginAtivo.Chave);
        }

        /// <summary>Partners U1 (both ways, two folders), U2 (no folder), U3 (inactive, receive folder).</summary>
        static FormPrincipal MontaArvore(out string envio, out string receb)
        {
            var login = NovoLogin("CLIENTE1", "abc123", "C");
            // envio and receb are siblings under a new GUID folder; DirectoryInfo.FullName
            // resolves the "..".
            envio = Directory.CreateDirectory(Path.Combine(Instalacao.Pasta, "arv", Guid.NewGuid().ToString("N"), "envio")).FullName;
            receb = Directory.CreateDirectory(Path.Combine(envio, "..", "receb")).FullName;
            // Every partner gets the owning login's id before it is saved.
            foreach (var d in new[] {
                new DestinatarioInfo { ChaveDest = "U1", CdOrigem = "A", NmMetodo = "XML-RS", IdMetodo = 1, Direnvio = envio, Dirreceb = receb, IdMetodoAtivo = true },
                new DestinatarioInfo { ChaveDest = "U2", CdOrigem = "C", NmMetodo = "XML-RS", IdMetodo = 1, Direnvio = "", Dirreceb = "", IdMetodoAtivo = true },
                new DestinatarioInfo { ChaveDest = "U3", CdOrigem = "U", NmMetodo = "TXT-SE", IdMetodo = 2, Direnvio = "", Dirreceb = receb, IdMetodoAtivo = false } })
            { d.Id = login.Id; Destinatario.Incluir(d); Destinatario.Alterar(d); }
            var fp = FormPrincipal.GetInstance();
            fp.SetaLoginAtivo(login);
            // Building the tree from index 0 must raise no message box.
            Assert.Empty(Mensagens(() => fp.FillTree(0)));
            return fp;
        }

        [Fact]
        public void FillTreeMontaRaizesPastasEIcones()
        {
            var nos = MontaArvore(out string envio, out string receb).TVDestinatarios.Nodes.Cast<TreeNode>().ToList();
            // U1 (origin A) shows both directions without the method, U2 (origin C) sending and U3
            // (origin U) receiving with the method in brackets; their images are 1, 2 and 3 in the
            // same order.
            Assert.Equal(new[] { "U1 <=> Enviar/Receber", "U2 (XML-RS) => Enviar", "U3 (TXT-SE) <= Receber" }, nos.Select(n => n.Text));
            Assert.Equal(new[] { 1, 2, 3 }, nos.Select(n => n.ImageIndex));
            Assert.All(nos, n => Assert.Equal("ROOT", n.Tag));
            // Folder children appear only for folders that are set: U1 gets send and receive nodes
            // with the path as text, U2 none, and U3 only its receive folder although it is
            // inactive.
            Assert.Equal(new[] { "DIRENVIO:" + envio, "DIRRECEB:" + receb }, nos[0].Nodes.Cast<TreeNode>().Select(n => n.Tag + ":" + n.Text));
            Assert.Equal("DIRRECEB", nos[2].Nodes.Cast<TreeNode>().Single().Tag);
        }

        [Fact]
        public void FillListContaArquivosDaPasta()
        {
            var fp = MontaArvore(out string envio, out string receb);
            File.WriteAllText(Path.Combine(envio, "a.xml"), "a");
            File.WriteAllText(Path.Combine(envio, "b.xml"), "b");
            // Selecting U1's send folder node must list its two files and show the to-send count.
            fp.TVDestinatarios.SelectedNode = fp.TVDestinatarios.Nodes[0].Nodes[0];
            Assert.Empty(Mensagens(() => fp.FillList()));
            Assert.Equal("2 - Arquivos à enviar", fp.lblNumDocs.Text);
            Assert.Equal(2, fp.LVArquivos.Items.Count);
            fp.lvwColumnSorter.SortColumn = 2;  // after a header click the list sorts on every Add
            fp.lvwColumnSorter.Order = SortOrder.Ascending;
            // Reading Handle creates the list's native window, so the refill below runs on a real
            // control with sorting switched on, and must still end with two items.
            Assert.NotEqual(IntPtr.Zero, fp.LVArquivos.Handle);
            Assert.Empty(Mensagens(() => fp.FillList()));
            Assert.Equal(2, fp.LVArquivos.Items.Count);
            fp.lvwColumnSorter.Order = SortOrder.None;
            // The empty receive folder gives the no-file label and an empty list.
            fp.TVDestinatarios.SelectedNode = fp.TVDestinatarios.Nodes[0].Nodes[1];
            Assert.Empty(Mensagens(() => fp.FillList()));
            Assert.Equal("Nenhum arquivo recebido", fp.lblNumDocs.Text);
            Assert.Empty(fp.LVArquivos.Items);
            Directory.Delete(receb);
            // With the folder deleted, FillList reports one message starting with FillList=.
            Assert.StartsWith("FillList=", Assert.Single(Mensagens(() => fp.FillList())));
            Assert.NotEqual(0, fp.LVArquivos.Items.Add("").Bounds.Width);  // the list is out of BeginUpdate
        }

        [Fact]
        public void ColumnSorterOrdenaPorData()
        {
            // The texts are day/month/year; sorting them as LCDate must put them in time order,
            // which plain string order would not.
            var itens = new[] { "05/01/2024 10:00", "20/12/2023 09:00", "10/02/2024 08:00" }.Select(d => new ListViewItem(new[] { "", d })).ToArray();
            var sorter = new ListViewColumnSorter { SortColumn = 1, Order = SortOrder.Ascending, SortDataType = ListViewColumnSorter.ColumnDataType.LCDate };
            Array.Sort(itens, sorter);
            Assert.Equal(new[] { "20/12/2023 09:00", "05/01/2024 10:00", "10/02/2024 08:00" }, itens.Select(i => i.SubItems[1].Text));
            // Descending puts the latest first.
            sorter.Order = SortOrder.Descending;
            Array.Sort(itens, sorter);
            Assert.Equal("10/02/2024 08:00", itens[0].SubItems[1].Text);
        }
    }
}
