using System;
using System.IO;
using System.Windows.Forms;
using ComunicaCoreSQLite.Services;
using ComunicaCoreSQLite.Util;

namespace Comunica
{
    /// <summary>
    /// Runs the file exchange of the active login when shown: "E" sends, "R" receives what is
    /// new, "P" receives everything since datainicio ("yyyy-MM-dd HH:mm:ss") and "" does both.
    /// The list and its label show the files as CarregaArquivos fills them; at the end the
    /// execution log and a summary line are shown, and the window waits for Fechar.
    /// </summary>
    public class frmComunicacao : Form
    {
        private string _tipo;
        private string _datainicio;
        private bool _appendlog;

        private System.ComponentModel.IContainer components = null;
        private Label lblNumArq;
        private ListView LVArquivos;
        private TextBox txtLog;
        private Panel panelBotoes;
        private Label lblResumo;
        private Button btnFechar;

        public frmComunicacao(string tipo, bool appendlog) : this(tipo, "", appendlog)
        {
        }

        public frmComunicacao(string tipo, string datainicio, bool appendlog)
        {
            InitializeComponent();

            _tipo = tipo;
            _datainicio = datainicio;
            _appendlog = appendlog;

            if (tipo == "E")
            {
                this.Text = "Enviar Arquivos";
            }
            else if (tipo == "R")
            {
                this.Text = "Receber Arquivos";
            }
            else if (tipo == "P")
            {
                this.Text = "Receber Arquivos por Data";
            }
            else
            {
                this.Text = "Executar Envio/Recebimento";
            }
        }

        private void frmComunicacao_Load(object sender, EventArgs e)
        {
            ColunasListView.GetColunas(this.LVArquivos);
        }

        /// <summary>
        /// The window is painted before the exchange starts, because the exchange runs on this
        /// thread and nothing is repainted until it ends. Fechar stays disabled meanwhile.
        /// </summary>
        private void frmComunicacao_Shown(object sender, EventArgs e)
        {
            btnFechar.Enabled = false;
            lblResumo.Text = "Executando a comunicação, aguarde...";
            this.Refresh();
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            EnviarReceber comunicacao = new EnviarReceber(FormPrincipal.GetInstance().LoginAtivo, LVArquivos, lblNumArq, false);
            comunicacao.Execute(_tipo, _datainicio, _appendlog);

            txtLog.Text = File.ReadAllText(LogApp.CaminhoLog());
            txtLog.SelectionStart = txtLog.Text.Length;
            txtLog.ScrollToCaret();

            lblResumo.Text = MontaResumo(comunicacao);

            Cursor.Current = Cursors.Default;
            btnFechar.Enabled = true;
            btnFechar.Focus();
        }

        /// <summary>
        /// For example, a receive of 2 files gives "2 arquivo(s) recebido(s)."; a receive with
        /// nothing new and no error gives "Nenhum arquivo novo a receber.".
        /// </summary>
        private string MontaResumo(EnviarReceber comunicacao)
        {
            string resumo = "";

            if (_tipo == "E" || _tipo == "")
            {
                if (comunicacao.Enviados == 0 && comunicacao.Erros == 0)
                {
                    resumo = "Nenhum arquivo a enviar.";
                }
                else
                {
                    resumo = comunicacao.Enviados.ToString() + " arquivo(s) enviado(s).";
                }
            }

            if (_tipo != "E")
            {
                if (resumo != "")
                {
                    resumo += " ";
                }

                if (comunicacao.Recebidos == 0 && comunicacao.Erros == 0)
                {
                    resumo += (_tipo == "P") ? "Nenhum arquivo a receber no período." : "Nenhum arquivo novo a receber.";
                }
                else
                {
                    resumo += comunicacao.Recebidos.ToString() + " arquivo(s) recebido(s).";
                }
            }

            if (comunicacao.Erros > 0)
            {
                resumo += " " + comunicacao.Erros.ToString() + " erro(s): verifique o relatório de erros.";
            }

            return resumo;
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
            this.lblNumArq = new System.Windows.Forms.Label();
            this.LVArquivos = new System.Windows.Forms.ListView();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.panelBotoes = new System.Windows.Forms.Panel();
            this.lblResumo = new System.Windows.Forms.Label();
            this.btnFechar = new System.Windows.Forms.Button();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNumArq
            // 
            this.lblNumArq.BackColor = System.Drawing.Color.Gray;
            this.lblNumArq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumArq.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNumArq.Font = new System.Drawing.Font("Trebuchet MS", 12F);
            this.lblNumArq.ForeColor = System.Drawing.Color.White;
            this.lblNumArq.Location = new System.Drawing.Point(0, 0);
            this.lblNumArq.Name = "lblNumArq";
            this.lblNumArq.Size = new System.Drawing.Size(684, 27);
            this.lblNumArq.TabIndex = 0;
            this.lblNumArq.Text = "Arquivos";
            // 
            // LVArquivos
            // 
            this.LVArquivos.BackColor = System.Drawing.Color.Gainsboro;
            this.LVArquivos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LVArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVArquivos.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LVArquivos.FullRowSelect = true;
            this.LVArquivos.HideSelection = false;
            this.LVArquivos.Location = new System.Drawing.Point(0, 27);
            this.LVArquivos.Name = "LVArquivos";
            this.LVArquivos.Size = new System.Drawing.Size(684, 223);
            this.LVArquivos.TabIndex = 1;
            this.LVArquivos.UseCompatibleStateImageBehavior = false;
            this.LVArquivos.View = System.Windows.Forms.View.Details;
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.White;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLog.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtLog.Location = new System.Drawing.Point(0, 250);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(684, 150);
            this.txtLog.TabIndex = 2;
            this.txtLog.WordWrap = false;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.lblResumo);
            this.panelBotoes.Controls.Add(this.btnFechar);
            this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotoes.Location = new System.Drawing.Point(0, 400);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(684, 41);
            this.panelBotoes.TabIndex = 3;
            // 
            // lblResumo
            // 
            this.lblResumo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResumo.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResumo.Location = new System.Drawing.Point(12, 8);
            this.lblResumo.Name = "lblResumo";
            this.lblResumo.Size = new System.Drawing.Size(573, 25);
            this.lblResumo.TabIndex = 1;
            this.lblResumo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(597, 8);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 25);
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Text = "Fechar";
            // 
            // frmComunicacao
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(684, 441);
            this.Controls.Add(this.LVArquivos);
            this.Controls.Add(this.lblNumArq);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.panelBotoes);
            this.MinimizeBox = false;
            this.Name = "frmComunicacao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comunicação";
            this.Load += new System.EventHandler(this.frmComunicacao_Load);
            this.Shown += new System.EventHandler(this.frmComunicacao_Shown);
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
