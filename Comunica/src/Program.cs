/*
 * Starts the desktop application. Main shows a splash screen, requires pt-BR regional settings
 * with a dd/MM/yyyy short date pattern, requires the SQLite database file in the application
 * folder, and adds missing columns through VerifcaBase before handing over to InicializaAplicacao.
 * InicializaAplicacao closes the splash, ensures a Temp folder exists, and forces creation of a
 * first user when the LOGIN list is empty. It runs the main form only after the login dialog
 * reports success. A failed early check shows a message and returns from Main before any message
 * loop runs. ExisteTarefa and CriaTarefa look up and register the scheduled task named Auto
 * Comunica.
 */
using ComunicaCoreSQLite;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Services;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Data;

using System.Data.SQLite;
using System.IO;

using System.Threading;
using System.Globalization;
using TaskScheduler;

namespace Comunica
{
    public static class Program
    {
        public static FormsCollectionClass Forms = new FormsCollectionClass();

        [STAThread]
        static void Main()
        {
            // Exceptions that the called methods do not catch themselves end up here and are only
            // shown as a message, after which Main returns.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Turns off the WinForms check that raises an exception when a control is touched
                // from a thread other than the one that created it.
                Control.CheckForIllegalCrossThreadCalls = false;

                // The splash is shown first so the SetStatus calls below can update its text, and
                // DoEvents lets pending window messages run before the checks start.
                frmSplash.ShowSplashScreen();
                Application.DoEvents();
                frmSplash.SetStatus("Verificando configurações...");


                // Limits connections made through ServicePointManager, such as HttpWebRequest, to
                // TLS 1.2 for this process.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                //Verificar configuração Cultura
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "pt-BR") //A cultura selecionada pelo usuario é essa cultura "pt-BR"
                {
                    // The culture name must be exactly pt-BR. Any other culture, for example
                    // en-US, shows this warning and returns before the database is looked at.
                    MessageBox.Show("Configurações Regionais de Idioma invalido, use \"Português(Brasil)\"", "Atenção");
                    return;
                }

                //Verificar configuração Cultura
                CultureInfo cultura = new CultureInfo("pt-BR", true);
                // With useUserOverride set to true, the pattern reflects the user's regional
                // overrides while pt-BR is the current culture, so a user-changed format such as
                // dd/MM/yy fails this check.
                if (cultura.DateTimeFormat.ShortDatePattern != "dd/MM/yyyy") // A cultura selecionada Pelo Usuario é "pt-BR"
                {
                    MessageBox.Show("Configurações Regionais de Data invalida, use \"dd/MM/yyyy\"", "Atenção");
                    return;
                }

                // Assegura que é usado TLS 1.2 Neste caso para acesso a site seguro
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Short pause so each splash status stays readable.
                Thread.Sleep(500);
                frmSplash.SetStatus("Carregando arquivos...");

                //Verificar compatibilidade com banco de dados
                if (InicializaDB() == false)
                    return;


                //Verificar integridade de dados.
                frmSplash.SetStatus("Verificando base de dados...");
                VerificaDB();

                Thread.Sleep(500);
                frmSplash.SetStatus("Pronto!");

                // Reached only when the culture check, the date pattern check and the database
                // file check have all passed.
                InicializaAplicacao();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro");
            }

        }

        /// <summary>
        /// Runs the login flow. It returns without starting a message loop when first-user creation
        /// is cancelled, and exits when login fails. On an exception it shows the failing member
        /// together with the message.
        /// </summary>
        public static void InicializaAplicacao()
        {
            new CommandHandler();
            List<LoginInfo> lista;
            try
            {
                Thread.Sleep(1000);
                frmSplash.CloseForm();

                // The result of PegaCaminhoApp is used as a plain prefix, so Temp is created
                // directly inside the application folder.
                string path = Configuracoes.PegaCaminhoApp() + "Temp";
                // Determine whether the directory exists.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                lista = ComunicaCoreSQLite.DAO.Login.ObterListaLogin();

                // An empty LOGIN list means no user exists yet, and the login dialog is reached
                // only if the new-user dialog closes with OK.
                if (lista.Count == 0)
                {
                    frmNovoUsu frmnov = new frmNovoUsu();
                    if (frmnov.ShowDialog() != DialogResult.OK)
                        return;
                }


                frmAcesso frmacesso = new frmAcesso();

                frmacesso.ShowDialog();
                if (frmacesso.Autenticado)
                {
                    // Application.Run blocks until this form closes, and the single instance from
                    // GetInstance becomes the main window.
                    Application.Run(FormPrincipal.GetInstance());
                }
                else
                {
                    Application.Exit();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.TargetSite + " - " + ex.Message, "Erro Inicializando Aplicação");
                Application.Exit();
            }
        }

        //Inicializa o Banco de Dados
        public static Boolean InicializaDB()
        {
            try
            {
                // Only the presence of the file is checked here; its columns are checked later by
                // VerifcaBase.
                if (File.Exists(Configuracoes.PegaCaminhoApp() + "LorvaRen.sqlite") == false)
                {
                    MessageBox.Show("O arquivo de banco de dados não foi encontrado. A aplicação não pode ser iniciada!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro InicializaDB");
                return false;
            }
        }

        /// <summary>
        /// Returns true when any task name, trimmed, equals Auto Comunica.job. On NT 4.0 it returns
        /// false without querying, and an exception during enumeration returns whatever was found
        /// before it.
        /// </summary>
        internal static bool ExisteTarefa()
        {
            String osVersion = System.Environment.OSVersion.ToString();
            // On Windows NT 4.0 no scheduler lookup is tried.
            if (osVersion.IndexOf("Microsoft Windows NT 4.0") > -1)
                return false;
            TaskScheduler.ScheduledTasks taskScheduler = new ScheduledTasks();
            Boolean tarefaTemComunica = false;
            try
            {
                foreach (string taskName in taskScheduler.GetTaskNames())
                {
                    if (taskName.Trim() == "Auto Comunica.job")
                    {
                        tarefaTemComunica = true;
                    }
                }
                return tarefaTemComunica;
            }
            catch (Exception)
            {
                return tarefaTemComunica;
            }
        }

        // Verificar a integridade do banco de dados e faz as devidas correções caso necessario.
        public static void VerificaDB()
        {
            VerifcaBase VC = new VerifcaBase();
            VC.Execute();
        }

        /// <summary>
        /// Registers the "Auto Comunica" task to run CydaVio.exe from the application
        /// folder. The key, upper-cased, is stored as the task creator.
        /// </summary>
        internal static void CriaTarefa(string Chave)
        {

            String CaminhoApp = Configuracoes.PegaCaminhoApp();
            String osVersion = System.Environment.OSVersion.ToString();
            if (osVersion.IndexOf("Microsoft Windows NT 4.0") > 0)
                return;
            TaskScheduler.ScheduledTasks taskScheduler = new ScheduledTasks();
            // CreateTask makes a task under this name, and Save stores it with the executable
            // path, working folder, comment and creator set below.
            Task tarefa = taskScheduler.CreateTask("Auto Comunica");
            tarefa.ApplicationName = CaminhoApp + @"\CydaVio.exe";
            tarefa.WorkingDirectory = CaminhoApp;
            tarefa.Comment = "Envio e Recebimento automatico de Solicitação de Exames";
            tarefa.Creator = Chave.ToUpper();
            tarefa.Save();
        }
    }

    /// <summary>
    /// Adds columns that a database may lack. Each check reads the whole table only to inspect its
    /// column set, and ALTER TABLE runs only when the named column is missing, so a second run
    /// changes nothing.
    /// </summary>
    internal class VerifcaBase
    {
        CommandHandler cmd = new CommandHandler();

        public Boolean Execute()
        {
            try
            {
                String strsql = "";
                String sqlactual = "";

                DataSet dset;

                DataColumn coluna;

                strsql = "SELECT * FROM LOGIN";

                dset = SQLiteHelper.ExecuteDataSet(SQLiteHelper.CONN_STRING, CommandType.Text, strsql);

                // The column indexer returns null for an absent name instead of throwing, and that
                // null is the signal to add the column.
                coluna = dset.Tables[0].Columns["ORDEM_EXECUCAO"];

                if ((coluna == null))
                {
                    sqlactual = "ALTER TABLE login ADD ORDEM_EXECUCAO int";
                    SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING, CommandType.Text, sqlactual);
                }


                strsql = "SELECT * FROM DESTINATARIO";
                dset = SQLiteHelper.ExecuteDataSet(SQLiteHelper.CONN_STRING, CommandType.Text, strsql);

                coluna = dset.Tables[0].Columns["ID_ENVIA_ARQUIVO"];

                if ((coluna == null))
                {
                    // Through the DEFAULT clause, existing rows read '1' in the new column.
                    sqlactual = "ALTER TABLE DESTINATARIO ADD ID_ENVIA_ARQUIVO TEXT DEFAULT '1'";
                    SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CONN_STRING, CommandType.Text, sqlactual);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any SQL failure is shown and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }

        }
    }
}
