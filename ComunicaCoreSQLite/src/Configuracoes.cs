/*
 * Supplies the application's settings: the install path, version and two flags are read from a
 * Comunica.ini file in the executing assembly's folder, parsed again with IniParser on every call
 * with nothing cached. PegaCaminhoApp is the common starting point. The database connection
 * string, the proxy XML file and, in SQLiteHelper, the SQLite connection string are all built from
 * the folder it returns. The proxy file is created with default attributes the first time it is
 * read and found missing. The class also sends user messages either to the log or to a message
 * box, and checks that every recipient's exchange directories are set and exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Configuration;
using IniParser;
using IniParser.Model;
using ComunicaCoreSQLite.Util;
using System.Xml;
using ComunicaCoreSQLite.DAO;
using System.Windows.Forms;

namespace ComunicaCoreSQLite
{
    /// <summary>
    /// Static-only helper; no instance state is kept, so every member can be called in any order.
    /// </summary>
    public class Configuracoes
    {
        private const string CONFIGURATION_INCORRECT_VERSION = "Versão do Microsoft Data Access incorreta. Versao [{0}] Entre no site de SeldeTia e baixa o arquivo de instalação.";
        private const string CONFIGURATION_NOT_FOUND_MDAC = "Microsoft Data Access não instalado. Entre no site de SeldeTia e baixa o arquivo de instalação.";
        /// <summary>
        /// Message template for ConfigurationErrorsException, where {0} receives the name of the
        /// missing key.
        /// </summary>
        private const string CONFIGURATION_NOT_FOUND_MESSAGE = "Chave de configuração [{0}] não encontrada.";

        #region Configurações
        /// <summary>
        /// Retorna a string de conexão para o banco de dados.
        /// </summary>
        public static string StringDeConexao
        {
            get
            {
                // A null default means any failure surfaces as an exception instead of a fallback
                // value; the string is rebuilt, and Comunica.ini re-read, on each access.
                return Configuracoes.ObterConfiguracao(Configuracoes.STRING_CONEXAO, null);
            }
        }

        /// <summary>
        /// Serves only as the key name in error messages; the value itself is not looked up under
        /// this key.
        /// </summary>
        private const string STRING_CONEXAO = "stringConexao";
        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Monta a string de conexão com o banco de dados a partir do caminho de instalação.
        /// </summary>
        /// <param name="key">A chave usada na mensagem de erro.</param>
        /// <param name="defaultValue">Valor padrão para quando a chave não for encontrada. Passar null para ignorar.</param>
        /// <returns>String de conexão.</returns>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">Exception lançada quando a chave de configuração não é encontrada.</exception>
        private static string ObterConfiguracao(string key, string defaultValue)
        {
            string value;
            try
            {
                // PegaCaminhoApp always ends the folder with a backslash, so the file name is
                // appended directly. Its ConfigurationErrorsException derives from
                // ConfigurationException, so the catch below rethrows it naming the key
                // "stringConexao" instead.
                value = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + Configuracoes.PegaCaminhoApp() + "LorvaRen.mdb;Jet OLEDB:Database Password=<senha_do_banco>";
            }
            catch (ConfigurationException)
            {
                // Chave inexistente no arquivo de configurações.
                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, key));
            }
            catch (NullReferenceException)
            {
                // Chave inexistente no arquivo de configurações.
                if (defaultValue != null)
                {
                    return defaultValue;
                }

                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, key));
            }

            return value;
        }

        /// <summary>
        /// Obtém o valor da chave Caminho Instalação do arquivo Comunica.ini.
        /// </summary>
        /// <returns>Valor da chave correspondente no arquivo.</returns>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">Exception lançada quando a chave de configuração não é encontrada.</exception>

        public static string PegaCaminhoApp()
        {
            try
            {
                // GetInifilePath returns the directory with no trailing separator, hence the
                // leading backslash before the file name.
                string arquivoini = GetInifilePath() + @"\Comunica.ini";

                var parser = new FileIniDataParser();
                IniData data = parser.ReadFile(arquivoini);

                // An absent key gives null here, so the EndsWith call below throws
                // NullReferenceException, which the second catch converts to
                // ConfigurationErrorsException.
                string s_CaminhoApp = data["Settings"]["Caminho Inst"];

                // Normalises to a trailing backslash so callers can append file names: "C:\App"
                // becomes "C:\App\", while "C:\App\" is kept unchanged.
                if (!s_CaminhoApp.EndsWith(@"\"))
                    s_CaminhoApp += @"\";

                return s_CaminhoApp;
            }
            catch (ConfigurationException)
            {
                // Chave inexistente no arquivo de configurações.
                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, "Caminho Instalação"));
            }
            catch (NullReferenceException)
            {
                // Chave inexistente no arquivo de configurações.
                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, "Caminho Instalação"));
            }
        }
        /// <summary>
        /// Obtém o valor da chave Versao do arquivo Comunica.ini. 
        /// </summary>
        /// <returns>Valor da chave correspondente no arquivo.</returns>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">Exception lançada quando a chave de configuração não é encontrada.</exception>

        public static string PegaVersaoApp()
        {
            try
            {
                string arquivoini = GetInifilePath() + @"\Comunica.ini";

                var parser = new FileIniDataParser();
                IniData data = parser.ReadFile(arquivoini);

                // The value is returned as stored. Nothing dereferences it here, so an absent key
                // returns null rather than reaching the NullReferenceException catch.
                return data["Settings"]["Versao"];
            }
            catch (ConfigurationException)
            {
                // Chave inexistente no arquivo de configurações.
                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, "Caminho Instalação"));
            }
            catch (NullReferenceException)
            {
                // Chave inexistente no arquivo de configurações.
                throw new System.Configuration.ConfigurationErrorsException(String.Format(CONFIGURATION_NOT_FOUND_MESSAGE, "Caminho Instalação"));
            }
        }

        /// <summary>
        /// Obtém o valor da chave Verifica Base do arquivo Comunica.ini. 
        /// </summary>
        /// <returns>Valor da chave correspondente no arquivo.</returns>        

        public static string PegaVerificaBase()
        {
            // There is no try/catch, so any exception from reading or parsing the file reaches the
            // caller unchanged.
            string arquivoini = GetInifilePath() + @"\Comunica.ini";

            var parser = new FileIniDataParser();
            IniData data = parser.ReadFile(arquivoini);

            // Returns null when the key is absent; callers compare the raw string.
            return data["Settings"]["Verifica Base"];
        }

        /// <summary>        
        /// Seta o valor da chave Verifica Base no arquivo Comunica.ini. 
        /// </summary>
        /// <param name="verificaBase">Valor que será atribuído</param>
        public static void SetaVerificaBase(string verificaBase)
        {
            string arquivoini = GetInifilePath() + @"\Comunica.ini";

            var parser = new FileIniDataParser();
            IniData data = parser.ReadFile(arquivoini);

            // Makes the writer emit key=value with no spaces around the equals sign. The whole
            // parsed data is then written back over the file.
            data.Configuration.AssigmentSpacer = "";
            data["Settings"]["Verifica Base"] = verificaBase;

            parser.WriteFile(arquivoini, data);
        }

        /// <summary>
        /// Obtém o valor da chave Exibe Mensagem do arquivo Comunica.ini. 
        /// </summary>
        /// <returns>Valor da chave correspondente no arquivo.</returns>
        public static string PegaExibeMensagem()
        {
            string arquivoini = GetInifilePath() + @"\Comunica.ini";

            var parser = new FileIniDataParser();
            IniData data = parser.ReadFile(arquivoini);

            return data["Settings"]["Exibe Mensagem"];
        }

        /// <summary>        
        /// Seta o valor da chave Exibe Mensagem no arquivo Comunica.ini. 
        /// </summary>
        /// <param name="exibemensagem">Valor que será atribuído</param>
        public static void SetaExibeMensagem(string exibemensagem)
        {
            string arquivoini = GetInifilePath() + @"\Comunica.ini";

            var parser = new FileIniDataParser();
            IniData data = parser.ReadFile(arquivoini);

            // Same read-modify-write sequence as SetaVerificaBase, so the file is re-read right
            // before the change and every other key is written back as it was parsed.
            data.Configuration.AssigmentSpacer = "";
            data["Settings"]["Exibe Mensagem"] = exibemensagem;

            parser.WriteFile(arquivoini, data);
        }

        #endregion

        /// <summary>
        /// Chooses the output by run mode. When automatico is true nothing is shown on screen, and
        /// the text goes to LogApp.GravaLog with the label AUTOCOMUNICA. Otherwise a modal message
        /// box blocks until it is dismissed.
        /// </summary>
        public static void ExibeMensagem(string mensagem, string titulo, bool automatico)
        {
            if (automatico)
            {
                LogApp.GravaLog("AUTOCOMUNICA", mensagem, true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(mensagem, titulo);
            }
        }

        /// <summary>
        /// Returns the proxy settings document from the install folder, creating the file with
        /// default values when it does not exist yet.
        /// </summary>
        public static XmlDocument PegaConfiguracaoProxy()
        {
            XmlDocument doc = new XmlDocument();

            String s_arquivo = PegaCaminhoApp() + @"Comunica.proxy.xml";

            try
            {
                // Only a missing file leads to creation; malformed XML and other I/O errors reach
                // the caller.
                doc.Load(s_arquivo);
            }
            catch (FileNotFoundException)
            {
                XmlTextWriter writer = new XmlTextWriter(s_arquivo, System.Text.Encoding.UTF8)
                {
                    Formatting = Formatting.Indented
                };
                // The root element is left open and closed by writer.Close. Close completes open
                // elements, so the file holds an empty ProxySettings root that the reload below
                // can parse.
                writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                writer.WriteStartElement("ProxySettings");

                writer.Close();

                doc.Load(s_arquivo);
                XmlNode root = doc.DocumentElement;

                XmlElement configuracao = doc.CreateElement("Configuracao");
                root.AppendChild(configuracao);

                // Defaults are proxy off ("N"), no Windows-integrated authentication, and empty
                // host, port, user and password. They are saved so later reads find the same
                // structure.
                configuracao.SetAttribute("UsaProxy", "N");
                configuracao.SetAttribute("IntegradaWindows", "N");
                configuracao.SetAttribute("HTTP", "");
                configuracao.SetAttribute("Porta", "");
                configuracao.SetAttribute("Usuario", "");
                configuracao.SetAttribute("Senha", "");

                doc.Save(s_arquivo);
            }

            // The returned document lives in memory; changes made by a caller reach disk only if
            // it saves the document itself.
            return doc;
        }

        /// <summary>
        /// Builds one line per problem across the login's recipients and returns true only when no
        /// line was produced; message is set in every case. For origin "A" both directories are
        /// checked. For "C" and "U", a match with the login's installation type checks only the
        /// send directory; otherwise only the receive directory is checked. Other origins are
        /// skipped. Example: origin "C", installation "U" and an empty Dirreceb gives "não foi
        /// configurado".
        /// </summary>
        public static bool ValidatePathDestino(Dominio.LoginInfo _login, ref String message)
        {
            StringBuilder msg = new StringBuilder();

            List<Dominio.DestinatarioInfo> destinatarios = DAO.Destinatario.ListaDestinatario(_login.Id, true);

            foreach (var dest in destinatarios)
            {
                if (dest.CdOrigem == "A")
                {

                    // The send directory matters only when IdEnviaArquivo is true. An empty path
                    // reports "not configured", and only a non-empty path is tested for existence,
                    // so each directory yields at most one message.
                    if (string.IsNullOrEmpty(dest.Direnvio) && dest.IdEnviaArquivo == true)
                        msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                    else if (!Directory.Exists(dest.Direnvio) && dest.IdEnviaArquivo == true)
                        msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não existe !");

                    if (string.IsNullOrEmpty(dest.Dirreceb))
                        msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                    else if (!Directory.Exists(dest.Dirreceb))
                        msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não existe !");
                }
                else if (dest.CdOrigem == "C")
                {
                    if (_login.TipoInstalacao == "C")
                    {
                        if (string.IsNullOrEmpty(dest.Direnvio) && dest.IdEnviaArquivo == true)
                            msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                        else if (!Directory.Exists(dest.Direnvio) && dest.IdEnviaArquivo == true)
                            msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não existe !");
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dest.Dirreceb))
                            msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                        else if (!Directory.Exists(dest.Dirreceb))
                            msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não existe !");
                    }
                }
                else if (dest.CdOrigem == "U")
                {
                    if (_login.TipoInstalacao == "U")
                    {
                        if (string.IsNullOrEmpty(dest.Direnvio) && dest.IdEnviaArquivo == true)
                            msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                        else if (!Directory.Exists(dest.Direnvio) && dest.IdEnviaArquivo == true)
                            msg.AppendLine("O \"Dir. Envio\" para o Destinatário " + dest.ChaveDest + " não existe !");
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dest.Dirreceb))
                            msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não foi configurado !");
                        else if (!Directory.Exists(dest.Dirreceb))
                            msg.AppendLine("O \"Dir. Recebimento\" para o Destinatário " + dest.ChaveDest + " não existe !");
                    }
                }
            }


            // An empty builder means no recipient produced a message, which is the only success
            // case.
            message = msg.ToString();
            if (message.Length == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// CodeBase is a file URI, so Uri.LocalPath turns it into a local path before the directory
        /// is taken. Comunica.ini lives here, while the data files live under the install path read
        /// from it.
        /// </summary>
        static private String GetInifilePath()
        {
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }
    }
}
