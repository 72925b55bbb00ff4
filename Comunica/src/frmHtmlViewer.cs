using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Comunica
{
    /// <summary>
    /// Shows the contents of the file Htmlfile, read-only, in a window titled Titulo. Both are
    /// set before Show; the file is read when the window loads.
    /// </summary>
    public class frmHtmlViewer : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtConteudo;

        public frmHtmlViewer()
        {
            InitializeComponent();
        }

        public string Htmlfile { get; set; }

        public string Titulo { get; set; }

        private void frmHtmlViewer_Load(object sender, EventArgs e)
        {
            this.Text = Titulo;
            try
            {
                txtConteudo.Text = File.ReadAllText(Htmlfile, Encoding.Default);
                txtConteudo.SelectionStart = 0;
                txtConteudo.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro");
                this.Close();
            }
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
            this.txtConteudo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtConteudo
            // 
            this.txtConteudo.BackColor = System.Drawing.Color.White;
            this.txtConteudo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConteudo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConteudo.Location = new System.Drawing.Point(0, 0);
            this.txtConteudo.MaxLength = 0;
            this.txtConteudo.Multiline = true;
            this.txtConteudo.Name = "txtConteudo";
            this.txtConteudo.ReadOnly = true;
            this.txtConteudo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtConteudo.Size = new System.Drawing.Size(800, 600);
            this.txtConteudo.TabIndex = 0;
            this.txtConteudo.WordWrap = false;
            // 
            // frmHtmlViewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.txtConteudo);
            this.Name = "frmHtmlViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Documento";
            this.Load += new System.EventHandler(this.frmHtmlViewer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
