/*
 * Runs the unattended pass from the Shown event on the UI thread, so the window is drawn before
 * the work starts and closes itself when the loop ends.
 */
using System;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using ComunicaCoreSQLite.Util;

namespace CydaVio
{
    /// <summary>
    /// Unattended run: once shown, updates the partners and sends/receives for every stored key in
    /// the run order, then closes by itself. Messages go to the execution log, which the first key
    /// starts afresh and the others append to. A failed key is logged and the next one still runs.
    /// </summary>
    public class FormAutoComunica : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblChave;
        private Label lblNumDocs;
        private ListView LVArquivos;

        public FormAutoComunica()
        {
            InitializeComponent();
        }

        private void FormAutoComunica_Shown(object sender, EventArgs e)
        {
            // Stays false for the first key only; it becomes true after each key, failed or not,
            // so every later key appends.
            bool appendlog = false;

            foreach (LoginInfo login in Login.ObterListaLogin())
            {
                lblChave.Text = "Comunicando chave : " + login.Chave + " - " + login.Nome;
                // Lets the label repaint, since the loop holds the UI thread until every key is
                // done.
                Application.DoEvents();

                try
                {
                    new UpdateDestinatarios(login).Execute();
                    new EnviarReceber(login, LVArquivos, lblNumDocs, true).Execute("", "", appendlog);
                }
                catch (Exception ex)
                {
                    // The execution log is started here when the first key fails before writing to it.
                    LogApp.GeraLogErro(login, "", "", "", ex.Message, false);
                    LogApp.GravaLog(login.Chave, ex.Message, appendlog);
                }

                appendlog = true;
                Application.DoEvents();
            }

            // Reached as well when no key is stored, so an empty list just opens and closes the
            // window.
            Close();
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
            this.lblNumDocs = new System.Windows.Forms.Label();
            this.LVArquivos = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblChave
            // 
            this.lblChave.BackColor = System.Drawing.Color.Gray;
            this.lblChave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblChave.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChave.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChave.ForeColor = System.Drawing.Color.White;
            this.lblChave.Location = new System.Drawing.Point(0, 0);
            this.lblChave.Name = "lblChave";
            this.lblChave.Size = new System.Drawing.Size(584, 27);
            this.lblChave.TabIndex = 0;
            this.lblChave.Text = "Iniciando a comunicação automática...";
            // 
            // lblNumDocs
            // 
            this.lblNumDocs.BackColor = System.Drawing.Color.Gray;
            this.lblNumDocs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumDocs.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNumDocs.Font = new System.Drawing.Font("Trebuchet MS", 12F);
            this.lblNumDocs.ForeColor = System.Drawing.Color.White;
            this.lblNumDocs.Location = new System.Drawing.Point(0, 27);
            this.lblNumDocs.Name = "lblNumDocs";
            this.lblNumDocs.Size = new System.Drawing.Size(584, 27);
            this.lblNumDocs.TabIndex = 1;
            this.lblNumDocs.Text = "Arquivos";
            // 
            // LVArquivos
            // 
            this.LVArquivos.BackColor = System.Drawing.Color.Gainsboro;
            this.LVArquivos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LVArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVArquivos.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LVArquivos.FullRowSelect = true;
            this.LVArquivos.Location = new System.Drawing.Point(0, 54);
            this.LVArquivos.Name = "LVArquivos";
            this.LVArquivos.Size = new System.Drawing.Size(584, 307);
            this.LVArquivos.TabIndex = 2;
            this.LVArquivos.UseCompatibleStateImageBehavior = false;
            this.LVArquivos.View = System.Windows.Forms.View.Details;
            // 
            // FormAutoComunica
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.LVArquivos);
            this.Controls.Add(this.lblNumDocs);
            this.Controls.Add(this.lblChave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormAutoComunica";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CydaVio - Comunicação Automática";
            this.Shown += new System.EventHandler(this.FormAutoComunica_Shown);
            this.ResumeLayout(false);
        }
    }
}
