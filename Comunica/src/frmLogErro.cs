using System.Windows.Forms;

namespace Comunica
{
    /// <summary>
    /// The detail of one error row of the log view. FormPrincipal.AbreDocumentoLista opens it with
    /// the row's message column.
    /// </summary>
    public class frmLogErro : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtMensagem;
        private Panel panelBotoes;
        private Button btnFechar;

        public frmLogErro(string mensagem)
        {
            InitializeComponent();

            txtMensagem.Text = mensagem;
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
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.panelBotoes = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMensagem
            // 
            this.txtMensagem.BackColor = System.Drawing.Color.White;
            this.txtMensagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMensagem.Location = new System.Drawing.Point(0, 0);
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.ReadOnly = true;
            this.txtMensagem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMensagem.Size = new System.Drawing.Size(484, 180);
            this.txtMensagem.TabIndex = 1;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Controls.Add(this.btnFechar);
            this.panelBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotoes.Location = new System.Drawing.Point(0, 180);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(484, 41);
            this.panelBotoes.TabIndex = 0;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(397, 8);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 25);
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Text = "Fechar";
            // 
            // frmLogErro
            // 
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(484, 221);
            this.Controls.Add(this.txtMensagem);
            this.Controls.Add(this.panelBotoes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogErro";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mensagem de Erro";
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
