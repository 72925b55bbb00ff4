/*
 * Main window of the application: a single shared form whose left tree lists each destinatario of
 * the active login with its send and receive directories, and whose right list shows either the
 * files of the selected directory or log columns prepared by PreparaLViewlog. When first shown, it
 * refreshes destinatarios on a BackgroundWorker behind a modal wait dialog. It then rebuilds the
 * tree and enables the send/receive options only if the destination path validates. Clicking a
 * directory node fills the list from the file system, and double-clicking a row opens it according
 * to the list's Tag mode. The active login must be set through SetaLoginAtivo before the form
 * loads, because the title and the tree both read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Comunica.Properties;
using ComunicaCoreSQLite;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Services;

namespace Comunica
{
    public class FormPrincipal : Form
    {
        /// <summary>
        /// Active login, set only through SetaLoginAtivo; the title, the tree query, the worker
        /// refresh and path validation all read it, so it must be non-null before Load or Shown
        /// fire.
        /// </summary>
        private LoginInfo _loginAtivo;
        /// <summary>
        /// Wait dialog shown modally by AtualizaDestinatarios and closed by bw_RunWorkerCompleted;
        /// a new one is created for each refresh.
        /// </summary>
        private frmWait msgForm;
        private static string _operacao = "E";
        /// <summary>
        /// Index of the root node that ShowInit asks FillTree to select after the startup refresh;
        /// it must be less than the number of destinatarios or FillTree reports an error.
        /// </summary>
        public int SelecInd;
        /// <summary>
        /// Lazily created single instance; GetInstance creates it on first call, and the
        /// constructor is private so every caller shares this one form.
        /// </summary>
        private static FormPrincipal _instance;

        public static FormPrincipal GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FormPrincipal();
            }
            return _instance;
        }

        private System.ComponentModel.IContainer components;

        public static void SetaOperacao(string operacao)
        {
            _operacao = operacao;
        }

        private System.Windows.Forms.MainMenu menuPrincipal;
        private System.Windows.Forms.MenuItem menuSistema;
        private System.Windows.Forms.MenuItem menuSolicitante;
        private System.Windows.Forms.MenuItem menuConfigurar;
        private System.Windows.Forms.MenuItem menuAjuda;
        private System.Windows.Forms.MenuItem menuAlterarSenha;
        private System.Windows.Forms.MenuItem menuFechar;
        private System.Windows.Forms.MenuItem menuVisualizar;
        private System.Windows.Forms.MenuItem menuReceber;
        private System.Windows.Forms.MenuItem menuHoraExecucao;
        private System.Windows.Forms.MenuItem menuSeparator2;
        private System.Windows.Forms.MenuItem menuSeparator4;
        private System.Windows.Forms.MenuItem menuSeparator6;
        private System.Windows.Forms.MenuItem menuEnvio;
        private System.Windows.Forms.MenuItem menuVerAtualizacao;
        private System.Windows.Forms.MenuItem menuAjudaOnLine;
        private System.Windows.Forms.MenuItem menuManual;
        private System.Windows.Forms.MenuItem menuSobre;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.ToolBar toolBarPrincipal;
        private System.Windows.Forms.ToolBarButton toolBarSeparator2;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
        private System.Windows.Forms.ToolBarButton toolBarButton8;
        private System.Windows.Forms.ToolBarButton toolBarButton10;
        private MenuItem menuItem1;
        private MenuItem menuUltimaExecucao;
        private MenuItem menuDocumentosTransacionados;
        private MenuItem menuErros;
        private SplitContainer splitContainer1;
        private ImageList imageList2;
        public ListView LVArquivos;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Panel panel2;
        private MenuItem menuRecebePeriodo;
        private MenuItem menuItem2;
        private MenuItem menuConfiguraDiretorio;
        private Label lblDiretorios;
        public Label lblNumDocs;
        private Panel PanelGeral;
        private ContextMenu cmLogErro;
        public TreeView TVDestinatarios;
        internal ImageList ImageList1;
        private MenuItem mItemExcluirLogErro;
        private MenuItem menuItem3;
        /// <summary>
        /// Comparer attached to LVArquivos in the constructor; LVArquivos_ColumnClick changes its
        /// column, order and data type before each sort.
        /// </summary>
        public ListViewColumnSorter lvwColumnSorter;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private MenuItem menuItem7;
        private MenuItem menuItem4;
        private MenuItem menuItem8;

        /// <summary>
        /// Worker used only by AtualizaDestinatarios; its handlers are attached once in the
        /// constructor, so only one refresh can run at a time.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        private FormPrincipal()
        {
            InitializeComponent();

            // Registers the form in the program's form list as soon as it is built.
            Program.Forms.Add(this);

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            this.lvwColumnSorter = new ListViewColumnSorter();
            // Assigning the sorter here makes every later Sort call on LVArquivos use the settings
            // chosen in LVArquivos_ColumnClick.
            this.LVArquivos.ListViewItemSorter = lvwColumnSorter;

            //define async
            bw.WorkerSupportsCancellation = true;
            // DoWork runs on a pool thread, while RunWorkerCompleted is raised back on the thread
            // that called RunWorkerAsync, which is where the wait dialog can be closed.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        internal LoginInfo LoginAtivo
        {
            get
            {
                return _loginAtivo;
            }
        }

        internal void SetaLoginAtivo(LoginInfo login)
        {
            _loginAtivo = login;
        }

        #region Métodos do Formulario

        private void menuFechar_Click(object sender, System.EventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            GetInstance().Close();
        }

        #endregion

        private void FormPrincipal_Load(object sender, System.EventArgs e)
        {
            // Resets the list columns to the file layout before the first fill.
            ColunasListView.GetColunas(this.LVArquivos);

            // Reads LoginAtivo, so SetaLoginAtivo must already have been called when Load fires.
            MostraTituloJanela();
        }

        /// <summary>
        /// Rebuilds the tree from scratch: one root per destinatario, tagged ROOT, with up to two
        /// directory children; the parameter shadows the SelecInd field and picks which root ends
        /// up selected.
        /// </summary>
        public void FillTree(int SelecInd)
        {
            int loginId = GetInstance().LoginAtivo.Id;
            List<DestinatarioInfo> destinatarios;
            try
            {
                // BeginUpdate suspends repainting while nodes are cleared and re-added; both the
                // success path and the catch call EndUpdate so the tree is never left frozen.
                TVDestinatarios.BeginUpdate();
                TVDestinatarios.Nodes.Clear();

                //Monta a lista de destinatarios
                destinatarios = Destinatario.ListaDestinatarioTreeView(loginId);

                if (destinatarios.Count > 0)
                {
                    foreach (DestinatarioInfo destinatario in destinatarios)
                    {
                        
                        // Root text is the destinatario key plus the direction suffix from
                        // RetornaTipoPasta, so the text alone tells the user which way files move.
                        TreeNode oNode = new TreeNode(destinatario.ChaveDest + RetornaTipoPasta(destinatario));
                        oNode.Tag = "ROOT";
                        AddNodes(ref oNode, destinatario);

                        // Image choice by index into imageList2: 2 when no directory is
                        // configured, 1 when at least one is, and 3 overrides both when the
                        // destinatario's method is not active.
                        if (oNode.Nodes.Count == 0)
                        {
                            oNode.ImageIndex = 2;
                            oNode.SelectedImageIndex = 2;
                        }
                        else
                        {
                            oNode.ImageIndex = 1;
                            oNode.SelectedImageIndex = 1;
                        }

                        if (!destinatario.IdMetodoAtivo)
                        {
                            oNode.ImageIndex = 3;
                            oNode.SelectedImageIndex = 3;
                        }

                        TVDestinatarios.Nodes.Add(oNode);
                    }

                    // Selects the requested root; an index past the last node throws, which the
                    // catch below shows as a "FillTree=" message after the tree is already filled.
                    // With an empty list this step is skipped and nothing is selected.
                    TVDestinatarios.SelectedNode = this.TVDestinatarios.Nodes[SelecInd];
                }

                TVDestinatarios.EndUpdate();
            }
            catch (Exception Ex)
            {
                TVDestinatarios.EndUpdate();
                MessageBox.Show("FillTree=" + Ex.Message, "Erro");
            }
        }

        /// <summary>
        /// Builds the direction suffix for a root node. Origin "A" is always two-way. Otherwise the
        /// direction depends on who is looking: on a "C" installation origin "C" means sending, and
        /// on any other installation origin "U" means sending, and every other origin means
        /// receiving. For example, with installation "C", origin "C" and method name M, the suffix
        /// is " (M) =&gt; Enviar".
        /// </summary>
        string RetornaTipoPasta(DestinatarioInfo destinatario)
        {
            string tipo = "";

            if (destinatario.CdOrigem == "A")
            {
                tipo = " <=> Enviar/Receber";
                return tipo;
                
            }
            
            if(_loginAtivo.TipoInstalacao == "C")
            {
                tipo = " (" + destinatario.NmMetodo + ")" + ((destinatario.CdOrigem == "C") ? " => Enviar" : " <= Receber"); 
            }
            else
            {
                tipo = " (" + destinatario.NmMetodo + ")" + ((destinatario.CdOrigem == "U") ? " => Enviar" : " <= Receber");
            }

            return tipo;
        }

        /// <summary>
        /// Adds the send directory and then the receive directory as children, skipping either one
        /// when its path is null or empty. The loop index only fixes this order. The tags DIRENVIO
        /// and DIRRECEB are what FillList reads to pick its caption.
        /// </summary>
        private void AddNodes(ref TreeNode oParent, DestinatarioInfo destinatario)
        {
            for (int n = 0; n < 2; n++)
            {
                if (n == 0 && !String.IsNullOrEmpty(destinatario.Direnvio))
                {
                    // Node text holds the full directory path because FillList opens the directory
                    // straight from SelectedNode.Text.
                    TreeNode oNode = new TreeNode(destinatario.Direnvio);
                    oNode.ImageIndex = 0;
                    oNode.SelectedImageIndex = 0;
                    oNode.Tag = "DIRENVIO";
                    oParent.Nodes.Add(oNode);
                }
                
                if (n == 1 && !String.IsNullOrEmpty(destinatario.Dirreceb))
                {
                    TreeNode oNode = new TreeNode(destinatario.Dirreceb);
                    oNode.ImageIndex = 0;
                    oNode.SelectedImageIndex = 0;
                    oNode.Tag = "DIRRECEB";
                    oParent.Nodes.Add(oNode);
                }
            }
        }

        /// <summary>
        /// Lists the files of the directory whose path is the selected node's text and sets the
        /// caption label from the count; it requires a selected node and does nothing for roots.
        /// </summary>
        public void FillList()
        {
            string texttotal = "";
            // Restores the file-list columns, which PreparaLViewlog may have replaced with log
            // columns.
            ColunasListView.GetColunas(this.LVArquivos);

            if (TVDestinatarios.SelectedNode.Tag.ToString() == "ROOT")
            {
                return;
            }

            DirectoryInfo objDir = new DirectoryInfo(TVDestinatarios.SelectedNode.Text);
            try
            {
                LVArquivos.BeginUpdate();
                // An empty Tag puts the list in file mode, which AbreDocumentoLista recognises to
                // open rows in the HTML viewer.
                LVArquivos.Tag = "";

                if (LVArquivos.Items.Count > 0)
                {
                    int totalitems = LVArquivos.Items.Count;
                    // Removes rows one at a time from the front, repeating for the original count,
                    // so the list ends empty.
                    for (int atual = 1; atual <= totalitems; atual++)
                        LVArquivos.Items.RemoveAt(0);
                }

                // Each GetFiles call reads the directory again; a missing or unreadable directory
                // throws here and is reported by the catch, which also ends the update.
                if ((objDir.GetFiles().Length) > 0)
                {
                    ListViewItem item;
                    foreach (FileInfo FI in objDir.GetFiles())
                    {
                        // Column layout per row: an empty first cell, creation time as "dd/MM/yyyy
                        // HH:mm", then the full path, which AbreDocumentoLista reads as
                        // SubItems[2].
                        item = LVArquivos.Items.Add("");
                        item.Tag = "ARQUIVOS";
                        item.SubItems.Add(FI.CreationTime.ToString("dd/MM/yyyy HH:mm"));
                        item.SubItems.Add(FI.FullName);
                    }
                }

                // Caption wording depends on the node tag and the count, e.g. 3 files under
                // DIRENVIO give "3 - Arquivos à enviar", 1 gives "1 - Arquivo à enviar", and 0
                // gives "Nenhum arquivo à enviar".
                if(TVDestinatarios.SelectedNode.Tag.ToString() == "DIRENVIO")
                {
                    if (objDir.GetFiles().Length > 1)
                    {
                        texttotal = (objDir.GetFiles().Length).ToString() + " - Arquivos à enviar";
                    }
                    else if (objDir.GetFiles().Length == 1)
                    {
                        texttotal = (objDir.GetFiles().Length).ToString() + " - Arquivo à enviar";
                    }
                    else
                    {
                        texttotal = "Nenhum arquivo à enviar";
                    }
                }

                if (TVDestinatarios.SelectedNode.Tag.ToString() == "DIRRECEB")
                {
                    if (objDir.GetFiles().Length > 1)
                    {
                        texttotal = (objDir.GetFiles().Length).ToString() + " - Arquivos recebidos";
                    }
                    else if (objDir.GetFiles().Length == 1)
                    {
                        texttotal = (objDir.GetFiles().Length).ToString() + " - Arquivo recebido";
                    }
                    else
                    {
                        texttotal = "Nenhum arquivo recebido";
                    }
                }

                lblNumDocs.Text = texttotal;

                LVArquivos.EndUpdate();

                if (LVArquivos.Items.Count > 0)
                {
                    if (LVArquivos.Items.Count > 1)
                    {
                        LVArquivos.Items[0].Selected = true;
                    }
                }
            }
            catch (Exception e)
            {
                LVArquivos.EndUpdate();
                MessageBox.Show("FillList=" + e.TargetSite + " : " + e.Message);
            }
        }

        private void MostraTituloJanela()
        {
            // Title shows key and name of the active login, ending in " - Cliente" when the
            // installation type is "C" and " - Usuário" for any other value.
            this.Text = "Comunica S_Line - " + LoginAtivo.Chave + " ( " + LoginAtivo.Nome + " )" + ((LoginAtivo.TipoInstalacao == "C") ? " - Cliente" : " - Usuário");
        }

        /// <summary>
        /// Maps toolbar buttons to actions by reference comparison; the hidden button 4 and the
        /// separator fall through without any effect.
        /// </summary>
        private void toolBarPrincipal_ButtonClick_1(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == toolBarButton1)
            {
                VisualizarUltimoLog();
                return;
            }

            if (e.Button == toolBarButton2)
            {
                ExibirLogDeExecucao();
                return;
            }

            if (e.Button == toolBarButton3)
            {
                ExibirLogDeErro();
                return;
            }

            if (e.Button == toolBarButton8)
            {
                ExecutaComunicacao();
                return;
            }

            if (e.Button == toolBarButton10)
            {
                CloseForm();            
            }
        }

        private void VisualizaDoc()
        {

            if (LVArquivos.Tag.ToString() == "SLERRO")
            {
                return;
            }
            if (LVArquivos.Tag.ToString() == "SLTRAN")
            {
                return;
            }
        }

        /// <summary>
        /// Runs a communication with an empty type code and no log appending, unlike the menu
        /// variants that pass "E" or "R".
        /// </summary>
        private void ExecutaComunicacao()
        {
            frmComunicacao frmcomunica = new frmComunicacao("",false);
            frmcomunica.ShowDialog();
        }

        private void ExibirLogDeExecucao()
        {
            frmFiltroLogTrans frmlog = new frmFiltroLogTrans();
            frmlog.ShowDialog();
        }

        private void ExibirLogDeErro()
        {
            frmFiltroLogErro frmlog = new frmFiltroLogErro();
            frmlog.ShowDialog();
        }

        private void VisualizarUltimoLog()
        {
            frmLogExecucao frmlog = new frmLogExecucao();
            frmlog.ShowDialog();
        }

        private void ConfigurarDiretorio(frmDiretorio.TipoDiretorio tipodiretorio)
        {
            frmDiretorio frmdir = new frmDiretorio(tipodiretorio);
            frmdir.ShowDialog();
        }

        /// <summary>
        /// Switches the list into log mode: it clears rows and columns and builds a fresh header
        /// set, with the Tag set to SLERRO or SLTRAN so AbreDocumentoLista knows how to open rows.
        /// Any tipolog other than "ERRO" produces the transaction layout.
        /// </summary>
        internal void PreparaLViewlog(String tipolog)
        {
            LVArquivos.Items.Clear();
            LVArquivos.CheckBoxes = false;

            ColumnHeader numeral = new ColumnHeader();
            numeral.Text = "";
            numeral.Width = 20;
 
            ColumnHeader Chave = new ColumnHeader();
            // Header wording is the reverse of the title: an installation of type "U" labels this
            // column "Cliente", and any other type labels it "Usuário".
            Chave.Text = (GetInstance().LoginAtivo.TipoInstalacao == "U") ? "Cliente" : "Usuário";
            Chave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Chave.Width = 100;

            ColumnHeader Data = new ColumnHeader();
            // LVArquivos_ColumnClick sorts by date when the clicked header text is exactly "Data",
            // so this text must stay unchanged.
            Data.Text = "Data";
            Data.Width = 100;

            ColumnHeader NomeArquivo = new ColumnHeader();
            NomeArquivo.Text = "Arquivo";
            NomeArquivo.Width = 180;

            ColumnHeader NomeServico = new ColumnHeader();
            NomeServico.Text = "Serviço";
            NomeServico.Width = 60;

            if (tipolog == "ERRO")
            {
                this.LVArquivos.Tag = "SLERRO";
                // The extra sixth column, at index 5, is the one AbreDocumentoLista passes to
                // frmLogErro.
                ColumnHeader MensagemErro = new ColumnHeader();
                MensagemErro.Text = "Mensagem Erro";
                MensagemErro.Width = 600;
                this.LVArquivos.Columns.Clear();
                this.LVArquivos.Columns.AddRange(new ColumnHeader[] { 
                numeral,
                Chave,
                Data,
                NomeArquivo,
                NomeServico,
                MensagemErro
                });
            }
            else
            {
                this.LVArquivos.Tag = "SLTRAN";
                this.LVArquivos.Columns.Clear();
                this.LVArquivos.Columns.AddRange(new ColumnHeader[] { 
                numeral,
                Chave,
                Data,
                NomeArquivo,
                NomeServico
                });
            }
        }

        #region Métodos da ListView

        private void LVArquivos_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 is the empty marker column and is never sorted.
            if (e.Column == 0)
            {
                return;
            }

            #region Ordenar a ListView
            // Determine if clicked column is already the column that is 
            // being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted.
                lvwColumnSorter.SortColumn = e.Column;
                // A newly chosen column also flips the previous direction instead of starting
                // fresh, e.g. after ascending on column 1 a click on column 2 sorts it descending.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }

            // ordena pela coluna
            if (LVArquivos.Columns[e.Column].Text == "Data")
            {
                lvwColumnSorter.SortDataType = ListViewColumnSorter.ColumnDataType.LCDate;
            }
            else
            {
                lvwColumnSorter.SortDataType = ListViewColumnSorter.ColumnDataType.LCString;
            }

            // Perform the sort with these new sort options.
            this.LVArquivos.Sort();

            #endregion
        }

        private int TotalItensMarcados()
        {
            return LVArquivos.Items.Count;
        }

        #endregion

        private void menuHoraExecucao_Click(object sender, System.EventArgs e)
        {
            // Creates the scheduled task for the active key first if it does not exist, so the
            // schedule dialog always has a task to work on.
            if (!Program.ExisteTarefa())
            {
                Program.CriaTarefa(LoginAtivo.Chave);
            }

            frmHorarioExecucao frmhorario = new frmHorarioExecucao();
            frmhorario.ShowDialog();
        }

        private void menuAlterarSenha_Click(object sender, System.EventArgs e)
        {
            frmNovaSenha frmnovasenha = new frmNovaSenha();
            frmnovasenha.ShowDialog();
        }

        private void menuSobre_Click(object sender, System.EventArgs e)
        {
            frmSobre frmsobre = new frmSobre();
            frmsobre.ShowDialog();
        }

        #region Atualiza INI e BD

        /// <summary>
        /// Runs the destinatario update on the worker while the wait dialog blocks the UI modally;
        /// ShowDialog returns only when bw_RunWorkerCompleted closes it. msgForm must be assigned
        /// before RunWorkerAsync because the completion handler closes it.
        /// </summary>
        public void AtualizaDestinatarios()
        {
            msgForm = new frmWait();
            msgForm.lblStatus.Text = "Atualizando destinatários...";
            bw.RunWorkerAsync();
            msgForm.ShowDialog();

        }
        #endregion

        /// <summary>
        /// Runs off the UI thread; a failure is caught here, so the worker still completes normally
        /// and the wait dialog is closed by the completion handler.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                new UpdateDestinatarios(_loginAtivo).Execute();
            }
            catch (Exception ex)
            {
                bw.CancelAsync();
                MessageBox.Show(ex.Message, "Erro");
                
            }
        }
        //termina o worker ...
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog ends the modal ShowDialog in AtualizaDestinatarios, letting
            // ShowInit continue with FillTree.
            msgForm.Close();
        }

        private void menuAjudaOnLine_Click(object sender, System.EventArgs e)
        {

            Process.Start("http://www.seldetia.example/suporteComunica.htm");
        }

        private void menuManual_Click(object sender, System.EventArgs e)
        {

            Process.Start("http://www.seldetia.example/Manuais_S_Line/comunica/Comunica.pdf");
        }

        private void menuVerAtualizacao_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while the version check runs synchronously on the UI
            // thread.
            Cursor.Current = Cursors.WaitCursor;

            VerificaVersao();

            Cursor.Current = Cursors.Default;
        }

        private void menuUltimaExecucao_Click(object sender, EventArgs e)
        {
            VisualizarUltimoLog();
        }

        private void menuDocumentosTransacionados_Click(object sender, EventArgs e)
        {
            ExibirLogDeExecucao();
        }

        private void menuErros_Click(object sender, EventArgs e)
        {
            ExibirLogDeErro();
        }

        private void menuReceber_Click(object sender, EventArgs e)
        {
            ExecutaComunicacao("R", false);
        }

        private void menuEnvio_Click(object sender, EventArgs e)
        {
            // Only the send action refreshes the title and tree afterwards, reselecting the first
            // root.
            ExecutaComunicacao("E", false);
            AtualizaTela();
        }

        /// <summary>
        /// Refreshes the title and rebuilds the tree with the first root selected; a login with no
        /// destinatarios leaves the tree empty without error.
        /// </summary>
        public void AtualizaTela()
        {
            MostraTituloJanela();
            FillTree(0);
        }

        private void ExecutaComunicacao(String tipo, bool appendlog)
        {
            frmComunicacao frmcomunica = new frmComunicacao(tipo,appendlog);
            frmcomunica.ShowDialog();
        }

        private void menuRecebePeriodo_Click(object sender, EventArgs e)
        {
            frmFiltroData frm = new frmFiltroData();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The start date is passed as text in "yyyy-MM-dd HH:mm:ss" form together with
                // type code "P".
                string datainicio = frm.DataInicio.ToString("yyyy-MM-dd HH:mm:ss");
                frmComunicacao frmcomunica = new frmComunicacao("P", datainicio,false);
                frmcomunica.ShowDialog();
            }
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            frmConfigurarConexao frmconfconexao = new frmConfigurarConexao();
            frmconfconexao.ShowDialog();
        }

        private void VerificaVersao()
        {
            // Passes the active key and the application version to the update check.
            new VerificaAtualizacao().Execute(_loginAtivo.Chave, Configuracoes.PegaVersaoApp());
        }

        private void FormPrincipal_Shown(object sender, EventArgs e)
        {
            ShowInit();
        }

        /// <summary>
        /// Startup sequence whose order matters: destinatarios are refreshed first, blocking behind
        /// the wait dialog, so the tree is built from updated data. The destination path is
        /// validated only after that. A failed validation shows the message text filled in by
        /// ValidatePathDestino and disables the send/receive options.
        /// </summary>
        private void ShowInit()
        {
            string Errmsg = "";
            AtualizaDestinatarios();
            FillTree(SelecInd);

            if (!Configuracoes.ValidatePathDestino(_loginAtivo, ref Errmsg))
            {
                MessageBox.Show(Errmsg, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                HabilitaOpcoes(false);
                return;
            }

            HabilitaOpcoes(true);
        }

        /// <summary>
        /// Turns on or off both entry points for running a communication: the Rotinas menu and the
        /// execute toolbar button.
        /// </summary>
        private void HabilitaOpcoes(bool habilitar)
        {
            menuSolicitante.Enabled = habilitar;
            toolBarButton8.Enabled = habilitar;
        }

        private void menuConfiguraDiretorio_Click(object sender, EventArgs e)
        {
            frmConfigurarDiretorios frmconfdiretorios = new frmConfigurarDiretorios();
            frmconfdiretorios.ShowDialog();
            // Rebuilds the tree after the directory dialog closes so changed paths appear,
            // selecting the first root.
            FillTree(0);
        }

        private void TVDestinatarios_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.TVDestinatarios.PointToClient(new Point(e.X, e.Y));
                Cursor.Current = Cursors.WaitCursor;

                // The mouse event coordinates are already relative to the tree, so they are passed
                // straight to GetNodeAt; a click on empty space clears the selection and leaves
                // the list as it was.
                TreeNode oNode = this.TVDestinatarios.GetNodeAt(e.X, e.Y);
                if (oNode == null)
                {
                    TVDestinatarios.SelectedNode = null;
                    return;
                }

                TVDestinatarios.SelectedNode = oNode;

                // FillList reads SelectedNode, so the node has to be selected first; root nodes
                // make it return without touching the list.
                FillList();

                Cursor.Current = Cursors.Default;

                this.LVArquivos.Refresh();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("MouseUpEvent=" + Ex.TargetSite + " : " + Ex.Message);
            }

        }

        private void LVArquivos_DoubleClick(object sender, EventArgs e)
        {
            AbreDocumentoLista(LVArquivos);
        }

        /// <summary>
        /// Opens the selected row according to the list's Tag mode: empty means a file path in
        /// SubItems[2] shown in the non-modal HTML viewer, SLERRO opens the error text from
        /// SubItems[5] when the row has a Tag, and SLTRAN does nothing. Any exception, including a
        /// null Tag, is shown in a message box.
        /// </summary>
        public static void AbreDocumentoLista(ListView listview)
        {
            try
            {
                if (listview.SelectedItems.Count == 0)
                {
                    return;
                }

                string pathdir = listview.SelectedItems[0].SubItems[2].Text;
                if (String.IsNullOrEmpty(listview.Tag.ToString()))
                {
                    frmHtmlViewer fhtml = new frmHtmlViewer();
                    fhtml.Htmlfile = pathdir;
                    fhtml.Titulo = System.IO.Path.GetFileName(pathdir);
                    fhtml.Show();
                }
                else if (listview.Tag.ToString().ToUpper() == "SLERRO")
                {
                    if (listview.SelectedItems[0].Tag != null)
                    {
                        frmLogErro formerro = new frmLogErro(listview.SelectedItems[0].SubItems[5].Text);
                        formerro.ShowDialog();
                    }
                }
                else if (listview.Tag.ToString().ToUpper() == "SLTRAN")
                {
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message,"Conecta S_Line - Erro");
            }
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            // incluir chave
            frmNovoUsu frmnovousu = new frmNovoUsu();
            // After a new key is added it becomes the active login, and the title, tree and
            // startup checks are run again for it.
            if (frmnovousu.ShowDialog(this) == DialogResult.OK)
            {
                this.SetaLoginAtivo(frmnovousu.LoginInfo);
                AtualizaTela();
                ShowInit();
            }
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            //excluir chave
            ExcluirChave();
        }

        /// <summary>
        /// Refuses deletion when exactly one login exists, keeping at least one key in the
        /// database; otherwise the deletion dialog handles the choice.
        /// </summary>
        private void ExcluirChave()
        {
            //validar se exixte mais de uma chave, pois nunca podera exixtir menos de uma chave no banco
            var lista = Login.ObterListaLogin();
            
            if (lista.Count == 1)
            {
                MessageBox.Show("Só existe uma chave cadastrada, não é possivel excluí-la", "Atenção",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            frmExcluirChave frmexcluiru = new frmExcluirChave();

            frmexcluiru.ShowDialog(this);
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            FiltroReceberArquivos();
        }

        private void FiltroReceberArquivos()
        {
            frmFiltroReceberArquivos frmfiltro = new frmFiltroReceberArquivos();
            if (frmfiltro.ShowDialog(this) == DialogResult.OK)
            {
                var arquivos = frmfiltro.ListaArqcom;
                // The receive form opens only when the filter dialog returned OK and selected at
                // least one file.
                if (arquivos.Count > 0)
                {
                    var receberarquivo = new frmReceberArquivos();
                    receberarquivo.ListaSelecao = arquivos;
                    receberarquivo.ShowDialog(this);
                }
            }
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            frmOrdemExecucao frmordem = new frmOrdemExecucao();
            frmordem.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container, which owns the main menu, image lists and tooltip
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar and split layout and wires every event handler. In imageList2,
        /// index 0 is the folder image and indexes 1 to 3 are the images FillTree assigns to roots.
        /// Toolbar buttons take their images from ImageList1. The "Teste" menu item is created
        /// disabled and hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            this.menuPrincipal = new System.Windows.Forms.MainMenu(this.components);
            this.menuSistema = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuAlterarSenha = new System.Windows.Forms.MenuItem();
            this.menuSeparator2 = new System.Windows.Forms.MenuItem();
            this.menuFechar = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuUltimaExecucao = new System.Windows.Forms.MenuItem();
            this.menuDocumentosTransacionados = new System.Windows.Forms.MenuItem();
            this.menuErros = new System.Windows.Forms.MenuItem();
            this.menuSolicitante = new System.Windows.Forms.MenuItem();
            this.menuEnvio = new System.Windows.Forms.MenuItem();
            this.menuSeparator4 = new System.Windows.Forms.MenuItem();
            this.menuReceber = new System.Windows.Forms.MenuItem();
            this.menuRecebePeriodo = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuConfigurar = new System.Windows.Forms.MenuItem();
            this.menuConfiguraDiretorio = new System.Windows.Forms.MenuItem();
            this.menuHoraExecucao = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuAjuda = new System.Windows.Forms.MenuItem();
            this.menuAjudaOnLine = new System.Windows.Forms.MenuItem();
            this.menuManual = new System.Windows.Forms.MenuItem();
            this.menuVerAtualizacao = new System.Windows.Forms.MenuItem();
            this.menuSeparator6 = new System.Windows.Forms.MenuItem();
            this.menuSobre = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuVisualizar = new System.Windows.Forms.MenuItem();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmLogErro = new System.Windows.Forms.ContextMenu();
            this.mItemExcluirLogErro = new System.Windows.Forms.MenuItem();
            this.toolBarPrincipal = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
            this.TVDestinatarios = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblDiretorios = new System.Windows.Forms.Label();
            this.LVArquivos = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblNumDocs = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PanelGeral = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.PanelGeral.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPrincipal
            // 
            this.menuPrincipal.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuSistema,
            this.menuItem1,
            this.menuSolicitante,
            this.menuConfigurar,
            this.menuAjuda});
            // 
            // menuSistema
            // 
            this.menuSistema.Index = 0;
            this.menuSistema.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.menuAlterarSenha,
            this.menuSeparator2,
            this.menuFechar});
            this.menuSistema.Text = "&Sistema";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 0;
            this.menuItem5.Text = "&Incluir Chave";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "&Excluir Chave";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 2;
            this.menuItem7.Text = "-";
            // 
            // menuAlterarSenha
            // 
            this.menuAlterarSenha.Index = 3;
            this.menuAlterarSenha.Text = "&Alterar Senha Login";
            this.menuAlterarSenha.Click += new System.EventHandler(this.menuAlterarSenha_Click);
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Index = 4;
            this.menuSeparator2.Text = "-";
            // 
            // menuFechar
            // 
            this.menuFechar.Index = 5;
            this.menuFechar.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuFechar.Text = "&Fechar";
            this.menuFechar.Click += new System.EventHandler(this.menuFechar_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuUltimaExecucao,
            this.menuDocumentosTransacionados,
            this.menuErros});
            this.menuItem1.Text = "&Exibir";
            // 
            // menuUltimaExecucao
            // 
            this.menuUltimaExecucao.Index = 0;
            this.menuUltimaExecucao.Text = "Última Execução";
            this.menuUltimaExecucao.Click += new System.EventHandler(this.menuUltimaExecucao_Click);
            // 
            // menuDocumentosTransacionados
            // 
            this.menuDocumentosTransacionados.Index = 1;
            this.menuDocumentosTransacionados.Text = "Relatório Enviados/Recebidos";
            this.menuDocumentosTransacionados.Click += new System.EventHandler(this.menuDocumentosTransacionados_Click);
            // 
            // menuErros
            // 
            this.menuErros.Index = 2;
            this.menuErros.Text = "Relatório Erros";
            this.menuErros.Click += new System.EventHandler(this.menuErros_Click);
            // 
            // menuSolicitante
            // 
            this.menuSolicitante.Index = 2;
            this.menuSolicitante.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuEnvio,
            this.menuSeparator4,
            this.menuReceber,
            this.menuRecebePeriodo,
            this.menuItem4});
            this.menuSolicitante.Text = "&Rotinas";
            // 
            // menuEnvio
            // 
            this.menuEnvio.Index = 0;
            this.menuEnvio.Text = "&Enviar Arquivos";
            this.menuEnvio.Click += new System.EventHandler(this.menuEnvio_Click);
            // 
            // menuSeparator4
            // 
            this.menuSeparator4.Index = 1;
            this.menuSeparator4.Text = "-";
            // 
            // menuReceber
            // 
            this.menuReceber.Index = 2;
            this.menuReceber.Text = "&Receber Arquivos";
            this.menuReceber.Click += new System.EventHandler(this.menuReceber_Click);
            // 
            // menuRecebePeriodo
            // 
            this.menuRecebePeriodo.Index = 3;
            this.menuRecebePeriodo.Text = "Receber Arquivos por &Data";
            this.menuRecebePeriodo.Click += new System.EventHandler(this.menuRecebePeriodo_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "&Selecionar Arquivos a Receber";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuConfigurar
            // 
            this.menuConfigurar.Index = 3;
            this.menuConfigurar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuConfiguraDiretorio,
            this.menuHoraExecucao,
            this.menuItem2,
            this.menuItem8});
            this.menuConfigurar.Text = "&Configurar";
            // 
            // menuConfiguraDiretorio
            // 
            this.menuConfiguraDiretorio.Index = 0;
            this.menuConfiguraDiretorio.Text = "Diretório Envio/Recebimento";
            this.menuConfiguraDiretorio.Click += new System.EventHandler(this.menuConfiguraDiretorio_Click);
            // 
            // menuHoraExecucao
            // 
            this.menuHoraExecucao.Index = 1;
            this.menuHoraExecucao.Text = "&Horário de Execução";
            this.menuHoraExecucao.Click += new System.EventHandler(this.menuHoraExecucao_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "&Conexão Internet";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 3;
            this.menuItem8.Text = "&Ordem de Execução";
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuAjuda
            // 
            this.menuAjuda.Index = 4;
            this.menuAjuda.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAjudaOnLine,
            this.menuManual,
            this.menuVerAtualizacao,
            this.menuSeparator6,
            this.menuSobre,
            this.menuItem3});
            this.menuAjuda.Text = "&Ajuda";
            // 
            // menuAjudaOnLine
            // 
            this.menuAjudaOnLine.Index = 0;
            this.menuAjudaOnLine.Text = "Ajuda On-Line";
            this.menuAjudaOnLine.Click += new System.EventHandler(this.menuAjudaOnLine_Click);
            // 
            // menuManual
            // 
            this.menuManual.Index = 1;
            this.menuManual.Text = "Manual";
            this.menuManual.Click += new System.EventHandler(this.menuManual_Click);
            // 
            // menuVerAtualizacao
            // 
            this.menuVerAtualizacao.Index = 2;
            this.menuVerAtualizacao.Text = "Verificar Atualização";
            this.menuVerAtualizacao.Click += new System.EventHandler(this.menuVerAtualizacao_Click);
            // 
            // menuSeparator6
            // 
            this.menuSeparator6.Index = 3;
            this.menuSeparator6.Text = "-";
            // 
            // menuSobre
            // 
            this.menuSobre.Index = 4;
            this.menuSobre.Text = "Sobre...";
            this.menuSobre.Click += new System.EventHandler(this.menuSobre_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Enabled = false;
            this.menuItem3.Index = 5;
            this.menuItem3.Text = "Teste";
            this.menuItem3.Visible = false;
            // 
            // menuVisualizar
            // 
            this.menuVisualizar.Index = -1;
            this.menuVisualizar.Text = "";
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "Exibir_Ultima_Execucao.png");
            this.ImageList1.Images.SetKeyName(1, "Exibir_aquivos_transacionados.png");
            this.ImageList1.Images.SetKeyName(2, "Exibir_Erros.png");
            this.ImageList1.Images.SetKeyName(3, "localizar_tranp2.gif");
            this.ImageList1.Images.SetKeyName(4, "Arquivos_enviar.png");
            this.ImageList1.Images.SetKeyName(5, "Arquivos_recebidos.png");
            this.ImageList1.Images.SetKeyName(6, "");
            this.ImageList1.Images.SetKeyName(7, "Executar_envio_recebimento.png");
            this.ImageList1.Images.SetKeyName(8, "relatorio_white.gif");
            this.ImageList1.Images.SetKeyName(9, "Fechar.png");
            // 
            // cmLogErro
            // 
            this.cmLogErro.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemExcluirLogErro});
            // 
            // mItemExcluirLogErro
            // 
            this.mItemExcluirLogErro.Index = 0;
            this.mItemExcluirLogErro.Text = "&Excluir Registro";
            // 
            // toolBarPrincipal
            // 
            this.toolBarPrincipal.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarPrincipal.AutoSize = false;
            this.toolBarPrincipal.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2,
            this.toolBarButton3,
            this.toolBarButton4,
            this.toolBarSeparator2,
            this.toolBarButton8,
            this.toolBarButton10});
            this.toolBarPrincipal.ButtonSize = new System.Drawing.Size(38, 39);
            this.toolBarPrincipal.DropDownArrows = true;
            this.toolBarPrincipal.ImageList = this.ImageList1;
            this.toolBarPrincipal.Location = new System.Drawing.Point(0, 0);
            this.toolBarPrincipal.Name = "toolBarPrincipal";
            this.toolBarPrincipal.ShowToolTips = true;
            this.toolBarPrincipal.Size = new System.Drawing.Size(999, 44);
            this.toolBarPrincipal.TabIndex = 3;
            this.toolBarPrincipal.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarPrincipal_ButtonClick_1);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.ToolTipText = "Exibir Última Execução";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.ToolTipText = "Exibir Arquivos Transacionados";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.ImageIndex = 2;
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.ToolTipText = "Exibir Erros";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 3;
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.ToolTipText = "Localizar Documento";
            this.toolBarButton4.Visible = false;
            // 
            // toolBarSeparator2
            // 
            this.toolBarSeparator2.Name = "toolBarSeparator2";
            this.toolBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton8
            // 
            this.toolBarButton8.ImageIndex = 7;
            this.toolBarButton8.Name = "toolBarButton8";
            this.toolBarButton8.ToolTipText = "Executar Envio/Recebimento";
            // 
            // toolBarButton10
            // 
            this.toolBarButton10.ImageIndex = 9;
            this.toolBarButton10.Name = "toolBarButton10";
            this.toolBarButton10.ToolTipText = "Fechar";
            // 
            // TVDestinatarios
            // 
            this.TVDestinatarios.BackColor = System.Drawing.Color.Gainsboro;
            this.TVDestinatarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDestinatarios.ImageIndex = 1;
            this.TVDestinatarios.ImageList = this.imageList2;
            this.TVDestinatarios.Location = new System.Drawing.Point(0, 27);
            this.TVDestinatarios.Name = "TVDestinatarios";
            this.TVDestinatarios.SelectedImageIndex = 0;
            this.TVDestinatarios.Size = new System.Drawing.Size(296, 607);
            this.TVDestinatarios.TabIndex = 10;
            this.TVDestinatarios.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TVDestinatarios_MouseUp);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "folder.png");
            this.imageList2.Images.SetKeyName(1, "paciente.png");
            this.imageList2.Images.SetKeyName(2, "paciente_off.png");
            this.imageList2.Images.SetKeyName(3, "paciente_disable.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TVDestinatarios);
            this.splitContainer1.Panel1.Controls.Add(this.lblDiretorios);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.LVArquivos);
            this.splitContainer1.Panel2.Controls.Add(this.lblNumDocs);
            this.splitContainer1.Size = new System.Drawing.Size(999, 634);
            this.splitContainer1.SplitterDistance = 296;
            this.splitContainer1.TabIndex = 11;
            // 
            // lblDiretorios
            // 
            this.lblDiretorios.BackColor = System.Drawing.Color.Gray;
            this.lblDiretorios.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiretorios.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDiretorios.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiretorios.ForeColor = System.Drawing.Color.White;
            this.lblDiretorios.Location = new System.Drawing.Point(0, 0);
            this.lblDiretorios.Name = "lblDiretorios";
            this.lblDiretorios.Size = new System.Drawing.Size(296, 27);
            this.lblDiretorios.TabIndex = 11;
            this.lblDiretorios.Text = "Diretórios";
            // 
            // LVArquivos
            // 
            this.LVArquivos.AutoArrange = false;
            this.LVArquivos.BackColor = System.Drawing.Color.Gainsboro;
            this.LVArquivos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LVArquivos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.LVArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVArquivos.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LVArquivos.FullRowSelect = true;
            this.LVArquivos.HideSelection = false;
            this.LVArquivos.LargeImageList = this.imageList2;
            this.LVArquivos.Location = new System.Drawing.Point(0, 27);
            this.LVArquivos.Name = "LVArquivos";
            this.LVArquivos.Size = new System.Drawing.Size(699, 607);
            this.LVArquivos.TabIndex = 4;
            this.LVArquivos.UseCompatibleStateImageBehavior = false;
            this.LVArquivos.View = System.Windows.Forms.View.Details;
            this.LVArquivos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LVArquivos_ColumnClick);
            this.LVArquivos.DoubleClick += new System.EventHandler(this.LVArquivos_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 20;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Data";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 92;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Arquivo";
            this.columnHeader3.Width = 400;
            // 
            // lblNumDocs
            // 
            this.lblNumDocs.BackColor = System.Drawing.Color.Gray;
            this.lblNumDocs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumDocs.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNumDocs.Font = new System.Drawing.Font("Trebuchet MS", 12F);
            this.lblNumDocs.ForeColor = System.Drawing.Color.White;
            this.lblNumDocs.Location = new System.Drawing.Point(0, 0);
            this.lblNumDocs.Name = "lblNumDocs";
            this.lblNumDocs.Size = new System.Drawing.Size(699, 27);
            this.lblNumDocs.TabIndex = 6;
            this.lblNumDocs.Text = "Arquivos";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 0;
            // 
            // PanelGeral
            // 
            this.PanelGeral.Controls.Add(this.splitContainer1);
            this.PanelGeral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelGeral.Location = new System.Drawing.Point(0, 44);
            this.PanelGeral.Name = "PanelGeral";
            this.PanelGeral.Size = new System.Drawing.Size(999, 634);
            this.PanelGeral.TabIndex = 13;
            // 
            // FormPrincipal
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = Resources.fundo;
            this.ClientSize = new System.Drawing.Size(999, 678);
            this.Controls.Add(this.PanelGeral);
            this.Controls.Add(this.toolBarPrincipal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.menuPrincipal;
            this.MinimumSize = new System.Drawing.Size(1015, 719);
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "abdemo";
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.Shown += new System.EventHandler(this.FormPrincipal_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.PanelGeral.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
