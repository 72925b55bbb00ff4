using System;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;

namespace Comunica
{
    /// <summary>
    /// Lists the partners of the active login, as the main tree shows them, with their send and
    /// receive folders. Each change goes through frmDiretorio, is refused when another partner
    /// already uses that folder, and is saved at once.
    /// </summary>
    public class frmConfigurarDiretorios : Form
    {
        private System.ComponentModel.IContainer components = null;
        private LoginInfo _login;
        private ListView lvDestinatarios;
        private ColumnHeader colDestinatario;
        private ColumnHeader colMetodo;
        private ColumnHeader colEnvio;
        private ColumnHeader colRecebimento;
        private Button btnEnvio;
        private Button btnRecebimento;
        private Button btnFechar;

        public frmConfigurarDiretorios()
        {
            InitializeComponent();
        }

        private void frmConfigurarDiretorios_Load(object sender, EventArgs e)
        {
            _login = FormPrincipal.GetInstance().LoginAtivo;

            foreach (DestinatarioInfo destinatario in Destinatario.ListaDestinatarioTreeView(_login.Id))
            {
                ListViewItem item = new ListViewItem(new string[] { destinatario.ChaveDest, destinatario.NmMetodo, destinatario.Direnvio, destinatario.Dirreceb });
                item.Tag = destinatario;
                lvDestinatarios.Items.Add(item);
            }

            if (lvDestinatarios.Items.Count > 0)
                lvDestinatarios.Items[0].Selected = true;
        }

        private void btnEnvio_Click(object sender, EventArgs e)
        {
            AlteraDiretorio(frmDiretorio.TipoDiretorio.Envio);
        }

        private void btnRecebimento_Click(object sender, EventArgs e)
        {
            AlteraDiretorio(frmDiretorio.TipoDiretorio.Recebimento);
        }

        /// <summary>
        /// The row is read again by id, key and method before the folder is replaced, so Alterar
        /// writes back every other field as stored.
        /// </summary>
        private void AlteraDiretorio(frmDiretorio.TipoDiretorio tipodiretorio)
        {
            if (lvDestinatarios.SelectedItems.Count == 0)
            {
                MessageBox.Show("Selecione um destinatário.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ListViewItem item = lvDestinatarios.SelectedItems[0];
            DestinatarioInfo destinatario = (DestinatarioInfo)item.Tag;
            bool envio = tipodiretorio == frmDiretorio.TipoDiretorio.Envio;

            frmDiretorio frmdir = new frmDiretorio(tipodiretorio);
            frmdir.Diretorio = envio ? destinatario.Direnvio : destinatario.Dirreceb;
            if (frmdir.ShowDialog(this) != DialogResult.OK)
                return;

            try
            {
                DestinatarioInfo outro = Destinatario.GetDiretorioDestinatario(_login.Id, destinatario.ChaveDest, frmdir.Diretorio, envio ? "E" : "R");
                if (outro != null)
                {
                    MessageBox.Show("O diretório \"" + frmdir.Diretorio + "\" já está configurado para o destinatário " + outro.ChaveDest + ".",
                                    "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DestinatarioInfo registro = Destinatario.GetDestinatario(_login.Id, destinatario.ChaveDest, destinatario.IdMetodo);
                if (envio)
                    registro.Direnvio = frmdir.Diretorio;
                else
                    registro.Dirreceb = frmdir.Diretorio;
                Destinatario.Alterar(registro);

                item.Tag = registro;
                item.SubItems[2].Text = registro.Direnvio;
                item.SubItems[3].Text = registro.Dirreceb;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro");
            }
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
            this.lvDestinatarios = new System.Windows.Forms.ListView();
            this.colDestinatario = new System.Windows.Forms.ColumnHeader();
            this.colMetodo = new System.Windows.Forms.ColumnHeader();
            this.colEnvio = new System.Windows.Forms.ColumnHeader();
            this.colRecebimento = new System.Windows.Forms.ColumnHeader();
            this.btnEnvio = new System.Windows.Forms.Button();
            this.btnRecebimento = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvDestinatarios
            // 
            this.lvDestinatarios.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDestinatario,
            this.colMetodo,
            this.colEnvio,
            this.colRecebimento});
            this.lvDestinatarios.FullRowSelect = true;
            this.lvDestinatarios.HideSelection = false;
            this.lvDestinatarios.Location = new System.Drawing.Point(12, 12);
            this.lvDestinatarios.MultiSelect = false;
            this.lvDestinatarios.Name = "lvDestinatarios";
            this.lvDestinatarios.Size = new System.Drawing.Size(660, 260);
            this.lvDestinatarios.TabIndex = 0;
            this.lvDestinatarios.UseCompatibleStateImageBehavior = false;
            this.lvDestinatarios.View = System.Windows.Forms.View.Details;
            // 
            // colDestinatario
            // 
            this.colDestinatario.Text = "Destinatário";
            this.colDestinatario.Width = 110;
            // 
            // colMetodo
            // 
            this.colMetodo.Text = "Método";
            this.colMetodo.Width = 90;
            // 
            // colEnvio
            // 
            this.colEnvio.Text = "Dir. Envio";
            this.colEnvio.Width = 225;
            // 
            // colRecebimento
            // 
            this.colRecebimento.Text = "Dir. Recebimento";
            this.colRecebimento.Width = 225;
            // 
            // btnEnvio
            // 
            this.btnEnvio.Location = new System.Drawing.Point(12, 284);
            this.btnEnvio.Name = "btnEnvio";
            this.btnEnvio.Size = new System.Drawing.Size(130, 23);
            this.btnEnvio.TabIndex = 1;
            this.btnEnvio.Text = "Alterar Dir. &Envio...";
            this.btnEnvio.UseVisualStyleBackColor = true;
            this.btnEnvio.Click += new System.EventHandler(this.btnEnvio_Click);
            // 
            // btnRecebimento
            // 
            this.btnRecebimento.Location = new System.Drawing.Point(148, 284);
            this.btnRecebimento.Name = "btnRecebimento";
            this.btnRecebimento.Size = new System.Drawing.Size(160, 23);
            this.btnRecebimento.TabIndex = 2;
            this.btnRecebimento.Text = "Alterar Dir. &Recebimento...";
            this.btnRecebimento.UseVisualStyleBackColor = true;
            this.btnRecebimento.Click += new System.EventHandler(this.btnRecebimento_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Location = new System.Drawing.Point(597, 284);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            // 
            // frmConfigurarDiretorios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(684, 319);
            this.Controls.Add(this.lvDestinatarios);
            this.Controls.Add(this.btnEnvio);
            this.Controls.Add(this.btnRecebimento);
            this.Controls.Add(this.btnFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurarDiretorios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diretório Envio/Recebimento";
            this.Load += new System.EventHandler(this.frmConfigurarDiretorios_Load);
            this.ResumeLayout(false);
        }
    }
}
