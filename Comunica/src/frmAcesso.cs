using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comunica.Properties;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;

namespace Comunica
{
    /// <summary>
    /// Login: the user picks a stored key and types its password. The right password makes that
    /// key the main window's active login and sets Autenticado; a wrong one keeps the form open.
    /// </summary>
    public class frmAcesso : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts empty, so if loading fails no key can be selected and OK only asks for one.
        /// </summary>
        private List<LoginInfo> _logins = new List<LoginInfo>();
        private bool _autenticado = false;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblChave;
        private System.Windows.Forms.ComboBox cboChave;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancelar;

        public frmAcesso()
        {
            InitializeComponent();
        }

        public bool Autenticado
        {
            get { return _autenticado; }
        }

        /// <summary>
        /// Lists the stored keys in their run order and selects the first.
        /// </summary>
        private void frmAcesso_Load(object sender, EventArgs e)
        {
            try
            {
                _logins = Login.ObterListaLogin();
                cboChave.Items.Clear();
                foreach (LoginInfo login in _logins)
                {
                    // Keys are added in list order with no sorting, so a combo index is also an
                    // index into _logins.
                    cboChave.Items.Add(login.Chave);
                }

                if (cboChave.Items.Count > 0)
                    cboChave.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cboChave.SelectedIndex < 0)
            {
                MessageBox.Show("Selecione a chave.", "Atenção");
                cboChave.Focus();
                return;
            }

            LoginInfo login = _logins[cboChave.SelectedIndex];

            // The match is exact and case-sensitive. The box takes at most 8 characters, so a
            // longer stored password can never match.
            if (txtSenha.Text != login.Senha)
            {
                MessageBox.Show("Senha inválida.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSenha.Text = "";
                txtSenha.Focus();
                return;
            }

            // The main window gets the login before DialogResult is set, so it is already active
            // when ShowDialog returns.
            FormPrincipal.GetInstance().SetaLoginAtivo(login);
            _autenticado = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The flag is reset so a cancelled dialog never reports success.
            _autenticado = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblChave = new System.Windows.Forms.Label();
            this.cboChave = new System.Windows.Forms.ComboBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.cadeado;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblChave
            // 
            this.lblChave.AutoSize = true;
            this.lblChave.Location = new System.Drawing.Point(72, 15);
            this.lblChave.Name = "lblChave";
            this.lblChave.Size = new System.Drawing.Size(41, 13);
            this.lblChave.TabIndex = 1;
            this.lblChave.Text = "Chave:";
            // 
            // cboChave
            // 
            this.cboChave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChave.Location = new System.Drawing.Point(124, 12);
            this.cboChave.Name = "cboChave";
            this.cboChave.Size = new System.Drawing.Size(160, 21);
            this.cboChave.TabIndex = 2;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(72, 42);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 3;
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(124, 39);
            this.txtSenha.MaxLength = 8;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(160, 20);
            this.txtSenha.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(128, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(209, 74);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmAcesso
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(296, 111);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblChave);
            this.Controls.Add(this.cboChave);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAcesso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comunica S_Line - Acesso";
            this.Load += new System.EventHandler(this.frmAcesso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
