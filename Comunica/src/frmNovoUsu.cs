using System;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;

namespace Comunica
{
    /// <summary>
    /// Registers a key: checks it locally, refuses one already stored, checks key and password
    /// with the service, then stores it. On OK, LoginInfo holds the stored row (with its id).
    /// </summary>
    public class frmNovoUsu : Form
    {
        private System.ComponentModel.IContainer components = null;
        private LoginInfo _loginInfo;
        private System.Windows.Forms.Label lblChave;
        private System.Windows.Forms.TextBox txtChave;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.GroupBox grpTipo;
        private System.Windows.Forms.RadioButton rbCliente;
        private System.Windows.Forms.RadioButton rbUsuario;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancelar;

        public frmNovoUsu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The stored key, read back from the database; null until OK succeeds.
        /// </summary>
        public LoginInfo LoginInfo
        {
            get { return _loginInfo; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string erro = "";
            string chave = txtChave.Text.Trim();
            string senha = txtSenha.Text.Trim();
            string nome = txtNome.Text.Trim();
            LoginInfo login = new LoginInfo(0, chave, senha, nome, rbCliente.Checked ? "C" : "U");

            if (chave.Length == 0)
            {
                MessageBox.Show("Digite a chave fornecida pela SeldeTia.", "Atenção");
                txtChave.Focus();
                return;
            }

            if (!login.ValidaLogin(chave))
            {
                MessageBox.Show("A chave deve possuir apenas letras, números, '.', '-' e '_'.", "Atenção");
                txtChave.Focus();
                return;
            }

            if (!login.CriticaSenha(senha, ref erro))
            {
                MessageBox.Show(erro, "Atenção");
                txtSenha.Focus();
                return;
            }

            if (nome.Length == 0)
            {
                MessageBox.Show("Digite o nome.", "Atenção");
                txtNome.Focus();
                return;
            }

            try
            {
                if (Login.GetLoginPeloChave(chave) != null)
                {
                    MessageBox.Show("A chave " + chave + " já está cadastrada.", "Atenção");
                    txtChave.Focus();
                    return;
                }

                // The service refuses an unknown key or a wrong password; Autentica then throws
                // with the service's message.
                Cursor.Current = Cursors.WaitCursor;
                ServicoWS.Autentica(login);
                Cursor.Current = Cursors.Default;

                Login.Incluir(login);
                _loginInfo = Login.GetLoginPeloChave(chave);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "Atenção");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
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
            this.lblChave = new System.Windows.Forms.Label();
            this.txtChave = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.grpTipo = new System.Windows.Forms.GroupBox();
            this.rbCliente = new System.Windows.Forms.RadioButton();
            this.rbUsuario = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grpTipo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChave
            // 
            this.lblChave.AutoSize = true;
            this.lblChave.Location = new System.Drawing.Point(12, 15);
            this.lblChave.Name = "lblChave";
            this.lblChave.Size = new System.Drawing.Size(41, 13);
            this.lblChave.TabIndex = 0;
            this.lblChave.Text = "Chave:";
            // 
            // txtChave
            // 
            this.txtChave.Location = new System.Drawing.Point(80, 12);
            this.txtChave.MaxLength = 20;
            this.txtChave.Name = "txtChave";
            this.txtChave.Size = new System.Drawing.Size(160, 20);
            this.txtChave.TabIndex = 1;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(12, 41);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 2;
            this.lblSenha.Text = "Senha:";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(80, 38);
            this.txtSenha.MaxLength = 8;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(160, 20);
            this.txtSenha.TabIndex = 3;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(12, 67);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(38, 13);
            this.lblNome.TabIndex = 4;
            this.lblNome.Text = "Nome:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(80, 64);
            this.txtNome.MaxLength = 60;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(260, 20);
            this.txtNome.TabIndex = 5;
            // 
            // grpTipo
            // 
            this.grpTipo.Controls.Add(this.rbCliente);
            this.grpTipo.Controls.Add(this.rbUsuario);
            this.grpTipo.Location = new System.Drawing.Point(12, 94);
            this.grpTipo.Name = "grpTipo";
            this.grpTipo.Size = new System.Drawing.Size(328, 48);
            this.grpTipo.TabIndex = 6;
            this.grpTipo.TabStop = false;
            this.grpTipo.Text = "Tipo de Instalação";
            // 
            // rbCliente
            // 
            this.rbCliente.AutoSize = true;
            this.rbCliente.Checked = true;
            this.rbCliente.Location = new System.Drawing.Point(16, 20);
            this.rbCliente.Name = "rbCliente";
            this.rbCliente.Size = new System.Drawing.Size(57, 17);
            this.rbCliente.TabIndex = 0;
            this.rbCliente.TabStop = true;
            this.rbCliente.Text = "Cliente";
            // 
            // rbUsuario
            // 
            this.rbUsuario.AutoSize = true;
            this.rbUsuario.Location = new System.Drawing.Point(140, 20);
            this.rbUsuario.Name = "rbUsuario";
            this.rbUsuario.Size = new System.Drawing.Size(61, 17);
            this.rbUsuario.TabIndex = 1;
            this.rbUsuario.Text = "Usuário";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(184, 154);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(265, 154);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmNovoUsu
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(352, 191);
            this.Controls.Add(this.lblChave);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.grpTipo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNovoUsu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Incluir Chave";
            this.grpTipo.ResumeLayout(false);
            this.grpTipo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
