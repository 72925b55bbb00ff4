using System;
using System.Collections.Generic;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using Newtonsoft.Json;

namespace ComunicaCoreSQLite.Services
{
    /// <summary>
    /// Brings the login's partners up to date with the list the web service gives. New partners
    /// are stored and made active, known ones keep their folders and flags, and stored partners
    /// the service no longer lists become inactive.
    /// </summary>
    public class UpdateDestinatarios
    {
        private LoginInfo _login;

        public UpdateDestinatarios(LoginInfo login)
        {
            this._login = login;
        }

        public void Execute()
        {
            string listajson = "";
            string erro = "";

            string token = ServicoWS.Autentica(_login);

            if (!ServicoWS.GetInstance().GetDestinatarios(token, _login.Chave, _login.TipoInstalacao, ref listajson, ref erro))
                throw new Exception("Não foi possivel atualizar os destinatários : " + Util.SuporteXML.trataErro(erro));

            // A "null" reply becomes an empty list. Every stored partner is then missing from it
            // and is set inactive below.
            List<Response> lista = JsonConvert.DeserializeObject<List<Response>>(listajson) ?? new List<Response>();

            foreach (Response resp in lista)
            {
                DestinatarioInfo dest = Destinatario.GetDestinatario(_login.Id, resp.Chave, resp.idMetodo);

                if (dest == null)
                {
                    dest = new DestinatarioInfo();
                    dest.Id = _login.Id;
                    dest.ChaveDest = resp.Chave;
                    dest.IdMetodo = resp.idMetodo;
                    dest.IdEnviaArquivo = true;
                    // The new row is stored first, so the Alterar call below can fill in the rest
                    // from the reply, as it does for known partners.
                    Destinatario.Incluir(dest);
                }

                // Only these fields come from the service. The folders and IdEnviaArquivo of a
                // known partner are never touched here.
                dest.Nome = resp.Nome;
                dest.TipoConversao = resp.TipoConversao.ToString();
                dest.CdOrigem = resp.cdOrigem;
                dest.NmMetodo = resp.NmMetodo;
                dest.CdMetodoExtensao = resp.cdMetodoExtensao;
                dest.IdExisteCfgControle = resp.idExisteCfgControle;
                // A listed partner is made active again even if an earlier run had set it
                // inactive.
                dest.IdMetodoAtivo = true;
                Destinatario.Alterar(dest);
            }

            foreach (DestinatarioInfo armazenado in Destinatario.ListaDestinatario(_login.Id, true))
            {
                // Partners are matched on both key and method, so the same key with another method
                // counts as a different partner.
                if (!lista.Exists(r => r.Chave == armazenado.ChaveDest && r.idMetodo == armazenado.IdMetodo))
                {
                    DestinatarioInfo dest = Destinatario.GetDestinatario(_login.Id, armazenado.ChaveDest, armazenado.IdMetodo);
                    dest.IdMetodoAtivo = false;
                    Destinatario.Alterar(dest);
                }
            }
        }
    }
}
