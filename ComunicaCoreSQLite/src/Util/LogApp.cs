using System;
using System.IO;
using ComunicaCoreSQLite.Dominio;

namespace ComunicaCoreSQLite.Util
{
    /// <summary>
    /// Writes the execution log (one text file in the installation folder, shown by "Última
    /// Execução") and the ERRO rows of the log table.
    /// </summary>
    public class LogApp
    {
        public const string ARQUIVO_LOG = "LogExecucao.txt";

        /// <summary>
        /// Full path of the execution log file.
        /// </summary>
        public static string CaminhoLog()
        {
            return Configuracoes.PegaCaminhoApp() + ARQUIVO_LOG;
        }

        /// <summary>
        /// Adds one line to the execution log; append false starts the file afresh.
        /// </summary>
        public static void GravaLog(string origem, string mensagem, bool append)
        {
            using (StreamWriter sw = new StreamWriter(CaminhoLog(), append))
            {
                sw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " [" + origem + "] " + mensagem);
            }
        }

        /// <summary>
        /// Stores an "ERRO" row for the login; gravalog also writes the message to the execution
        /// log.
        /// </summary>
        public static void GeraLogErro(LoginInfo login, string servico, string chave, string arquivo, string erro, bool gravalog)
        {
            DAO.Log.Incluir(new LogInfo(0, login.Id, DateTime.Now, servico, chave, arquivo, "ERRO", erro, ""));

            if (gravalog)
                GravaLog(login.Chave, chave + " - " + arquivo + " : " + erro, true);
        }
    }
}
