using System;
using System.IO;
using System.Windows.Forms;
using ComunicaCoreSQLite.Util;

namespace Comunica
{
    /// <summary>
    /// Exibir > Última Execução. Shows the execution log file that the last run wrote through
    /// LogApp.GravaLog.
    /// </summary>
    public class frmLogExecucao : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtLog;
        private Panel panelBotoes;
        private Button btnFechar;

        public frmLogExecucao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file is read once when the form loads; a missing file gives a single message line
        /// instead.
        /// </summary>
        private void frmLogExecucao_Load(object sender, EventArgs e)
        {
            string arquivo = LogApp.CaminhoLog();

            if (File.Exists(arquivo))
            {
                txtLog.Text = File.ReadAllText(arquivo);
            }
            else
            {
                txtLog.Text = "Nenhuma execução registrada: o arquivo " + arquivo + " não foi encontrado.";
            }

            txtLog.SelectionStart = 0;
            txtLog.SelectionLength = 0;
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
            this.txtLog = new System.Windows.Forms.TextBox();
            this.panelBotoes = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.White;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(684, 400);
            this.txtLog.TabIndex = 0;
            this.txtLog.WordWrap = false;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.btnFechar);
            this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotoes.Location = new System.Drawing.Point(0, 400);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(684, 41);
            this.panelBotoes.TabIndex = 1;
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
            // frmLogExecucao
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(684, 441);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.panelBotoes);
            this.MinimizeBox = false;
            this.Name = "frmLogExecucao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Última Execução";
            this.Load += new System.EventHandler(this.frmLogExecucao_Load);
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
