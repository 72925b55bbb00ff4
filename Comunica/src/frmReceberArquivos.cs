using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Services;

namespace Comunica
{
    /// <summary>
    /// Receives the files chosen in frmFiltroReceberArquivos. ListaSelecao is set before
    /// ShowDialog; when shown, each file is received into its partner's receive folder and its
    /// row tells the result.
    /// </summary>
    public class frmReceberArquivos : Form
    {
        private List<ArqcomDTO> _listaSelecao;

        private System.ComponentModel.IContainer components = null;
        private ListView lvArquivos;
        private ColumnHeader colArquivo;
        private ColumnHeader colData;
        private ColumnHeader colSituacao;
        private Panel panelBotoes;
        private Label lblResumo;
        private Button btnFechar;

        public frmReceberArquivos()
        {
            InitializeComponent();
        }

        public List<ArqcomDTO> ListaSelecao
        {
            get { return _listaSelecao; }
            set { _listaSelecao = value; }
        }

        /// <summary>
        /// The files are received one at a time, so each row can show its own result. A file
        /// the library could not receive is already in the error report; an exception (a
        /// refused login, for example) shows its message in the row.
        /// </summary>
        private void frmReceberArquivos_Shown(object sender, EventArgs e)
        {
            btnFechar.Enabled = false;

            foreach (ArqcomDTO arquivo in _listaSelecao)
            {
                ListViewItem item = new ListViewItem(arquivo.nmArqcom);
                item.SubItems.Add(arquivo.dtArqcomIncl.ToString("dd/MM/yyyy HH:mm:ss"));
                item.SubItems.Add("Aguardando");
                lvArquivos.Items.Add(item);
            }

            lblResumo.Text = "Recebendo " + _listaSelecao.Count.ToString() + " arquivo(s), aguarde...";
            this.Refresh();
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            EnviarReceber comunicacao = new EnviarReceber(FormPrincipal.GetInstance().LoginAtivo, null, null, false);
            int recebidos = 0;
            int erros = 0;

            for (int i = 0; i < _listaSelecao.Count; i++)
            {
                ListViewItem item = lvArquivos.Items[i];
                try
                {
                    comunicacao.RecebeSelecao(new List<ArqcomDTO> { _listaSelecao[i] });

                    if (comunicacao.Recebidos > 0)
                    {
                        item.SubItems[2].Text = "Recebido";
                        recebidos++;
                    }
                    else
                    {
                        item.SubItems[2].Text = "Erro: verifique o relatório de erros";
                        erros++;
                    }
                }
                catch (Exception ex)
                {
                    item.SubItems[2].Text = "Erro: " + ex.Message;
                    erros++;
                }

                lvArquivos.Refresh();
            }

            lblResumo.Text = recebidos.ToString() + " arquivo(s) recebido(s), " + erros.ToString() + " com erro.";

            Cursor.Current = Cursors.Default;
            btnFechar.Enabled = true;
            btnFechar.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvArquivos = new System.Windows.Forms.ListView();
            this.colArquivo = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.colSituacao = new System.Windows.Forms.ColumnHeader();
            this.panelBotoes = new System.Windows.Forms.Panel();
            this.lblResumo = new System.Windows.Forms.Label();
            this.btnFechar = new System.Windows.Forms.Button();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvArquivos
            // 
            this.lvArquivos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colArquivo,
            this.colData,
            this.colSituacao});
            this.lvArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvArquivos.FullRowSelect = true;
            this.lvArquivos.HideSelection = false;
            this.lvArquivos.Location = new System.Drawing.Point(0, 0);
            this.lvArquivos.Name = "lvArquivos";
            this.lvArquivos.Size = new System.Drawing.Size(584, 300);
            this.lvArquivos.TabIndex = 0;
            this.lvArquivos.UseCompatibleStateImageBehavior = false;
            this.lvArquivos.View = System.Windows.Forms.View.Details;
            // 
            // colArquivo
            // 
            this.colArquivo.Text = "Arquivo";
            this.colArquivo.Width = 220;
            // 
            // colData
            // 
            this.colData.Text = "Data";
            this.colData.Width = 130;
            // 
            // colSituacao
            // 
            this.colSituacao.Text = "Situação";
            this.colSituacao.Width = 220;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.lblResumo);
            this.panelBotoes.Controls.Add(this.btnFechar);
            this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotoes.Location = new System.Drawing.Point(0, 300);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(584, 41);
            this.panelBotoes.TabIndex = 1;
            // 
            // lblResumo
            // 
            this.lblResumo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResumo.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResumo.Location = new System.Drawing.Point(12, 8);
            this.lblResumo.Name = "lblResumo";
            this.lblResumo.Size = new System.Drawing.Size(473, 25);
            this.lblResumo.TabIndex = 1;
            this.lblResumo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(497, 8);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 25);
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Text = "Fechar";
            // 
            // frmReceberArquivos
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(584, 341);
            this.Controls.Add(this.lvArquivos);
            this.Controls.Add(this.panelBotoes);
            this.MinimizeBox = false;
            this.Name = "frmReceberArquivos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receber Arquivos Selecionados";
            this.Shown += new System.EventHandler(this.frmReceberArquivos_Shown);
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
