using System;
using System.IO;
using System.Windows.Forms;

namespace Comunica
{
    /// <summary>
    /// Edits one folder of the type given to the constructor. OK closes only with an existing
    /// folder, and Diretorio then holds the chosen path for the caller.
    /// </summary>
    public class frmDiretorio : Form
    {
        public enum TipoDiretorio
        {
            Envio,
            Recebimento
        }

        private System.ComponentModel.IContainer components = null;
        private Label lblDiretorio;
        private TextBox txtDiretorio;
        private Button btnProcurar;
        private Button btnOK;
        private Button btnCancelar;
        private FolderBrowserDialog folderBrowserDialog1;

        public frmDiretorio(TipoDiretorio tipodiretorio)
        {
            InitializeComponent();

            if (tipodiretorio == TipoDiretorio.Envio)
            {
                this.Text = "Diretório de Envio";
                this.lblDiretorio.Text = "Diretório de onde os arquivos são enviados:";
            }
            else
            {
                this.Text = "Diretório de Recebimento";
                this.lblDiretorio.Text = "Diretório onde os arquivos recebidos são gravados:";
            }
        }

        public string Diretorio
        {
            get { return txtDiretorio.Text.Trim(); }
            set { txtDiretorio.Text = value; }
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = txtDiretorio.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                txtDiretorio.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(Diretorio))
            {
                MessageBox.Show("Informe um diretório existente.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDiretorio = new System.Windows.Forms.Label();
            this.txtDiretorio = new System.Windows.Forms.TextBox();
            this.btnProcurar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblDiretorio
            // 
            this.lblDiretorio.AutoSize = true;
            this.lblDiretorio.Location = new System.Drawing.Point(12, 15);
            this.lblDiretorio.Name = "lblDiretorio";
            this.lblDiretorio.Size = new System.Drawing.Size(52, 13);
            this.lblDiretorio.TabIndex = 0;
            this.lblDiretorio.Text = "Diretório:";
            // 
            // txtDiretorio
            // 
            this.txtDiretorio.Location = new System.Drawing.Point(15, 35);
            this.txtDiretorio.Name = "txtDiretorio";
            this.txtDiretorio.Size = new System.Drawing.Size(380, 20);
            this.txtDiretorio.TabIndex = 1;
            // 
            // btnProcurar
            // 
            this.btnProcurar.Location = new System.Drawing.Point(401, 33);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(75, 23);
            this.btnProcurar.TabIndex = 2;
            this.btnProcurar.Text = "&Procurar...";
            this.btnProcurar.UseVisualStyleBackColor = true;
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(320, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(401, 72);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Selecione o diretório";
            // 
            // frmDiretorio
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(488, 107);
            this.Controls.Add(this.lblDiretorio);
            this.Controls.Add(this.txtDiretorio);
            this.Controls.Add(this.btnProcurar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiretorio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diretório";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
