/*
 * Creates web-service clients and authenticates logins through them. GetInstance builds a new
 * client on each call and applies proxy settings when a proxy XML file is in the application
 * folder. Autentica uses such a client to exchange a login's key and password for a session token.
 */
using ComunicaCoreSQLite.resultados;
using System.Net;
using System.Xml;

namespace ComunicaCoreSQLite.Services
{
    public static class ServicoWS
    {
        private static NetworkCredential _credential;
        private static WebProxy _proxy;


        public static ServicoComunicaArquivo GetInstance()
        {
            ServicoComunicaArquivo servico = new ServicoComunicaArquivo();

            // Without this file the client keeps its defaults, and neither a proxy nor default
            // credentials are set.
            if (System.IO.File.Exists(Configuracoes.PegaCaminhoApp() + "Comunica.proxy.xml"))
            {
                XmlDocument docProxy = new XmlDocument();
                string pathProxy = Configuracoes.PegaCaminhoApp() + "Comunica.proxy.xml";

                docProxy.Load(pathProxy);

                // Reads the first child of the first ProxySettings element, so a missing element
                // or attribute throws here.
                var conf = docProxy.GetElementsByTagName("ProxySettings")[0].FirstChild;
                if (conf.Attributes["UsaProxy"].Value == "S")
                {
                    // Porta must parse as an int: "8080" gives port 8080, while non-numeric text
                    // makes int.Parse throw.
                    _proxy = new WebProxy(conf.Attributes["HTTP"].Value, int.Parse(conf.Attributes["Porta"].Value));
                    if (conf.Attributes["IntegradaWindows"].Value == "S")
                        _proxy.Credentials = CredentialCache.DefaultCredentials;
                    else
                        _proxy.Credentials = new NetworkCredential(conf.Attributes["Usuario"].Value, conf.Attributes["Senha"].Value);

                    servico.Proxy = _proxy;
                }
                else
                    servico.UseDefaultCredentials = true;
            }


            return servico;
        }

        /// <summary>
        /// Authenticates the login and returns the session token; a refusal raises an exception
        /// carrying the service's message.
        /// </summary>
        public static string Autentica(Dominio.LoginInfo login)
        {
            string token = "";
            string erro = "";
            // TipoInstalacao must be exactly one character for char.Parse, so an empty or longer
            // value throws before any request is sent.
            if (!GetInstance().Autenticacao(login.Chave, login.Senha, char.Parse(login.TipoInstalacao), ref token, ref erro))
                throw new System.Exception("Não foi possivel efetuar autenticação : " + Util.SuporteXML.trataErro(erro));
            return token;
        }
    }
}
