/*
 * Checks whether a newer client version exists and shows the result to the user in message boxes.
 * Execute loads the stored login by its key and authenticates with a new service client to get a
 * token. It then asks another client for the server's version and compares it with the given one.
 * Any exception along the way is shown in an error dialog and does not propagate.
 */
using ComunicaCoreSQLite.Dominio;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ComunicaCoreSQLite.Services
{
    /// <summary>
    /// Verifica se existe atualização para a versão ativa de cliente Comunica SeldeTia.
    /// </summary>
    public class VerificaAtualizacao
    {

        public void Execute(string login, string versao)
        {
            string chave = "";
            string senha = "";
            char tipo_cliente;
            string ctokensistema = "";
            string msg_erro = "";
            string versao_sistema = "";

            try
            {
                // Recupera informações do usuário ativo
                LoginInfo loginInfo = DAO.Login.GetLoginPeloChave(login);
                chave = loginInfo.Chave;
                senha = loginInfo.Senha;
                // char.Parse needs a single-character installation type; any other length throws
                // into the catch below.
                tipo_cliente = char.Parse(loginInfo.TipoInstalacao);

                // Stops when authentication fails, because the version query needs the token that
                // this call fills in.
                if (!ServicoWS.GetInstance().Autenticacao(chave, senha, tipo_cliente, ref ctokensistema, ref msg_erro))
                {
                    MessageBox.Show("Não foi possivel efetuar autenticação : " + Util.SuporteXML.trataErro(msg_erro), "Verificar versão");
                    return;
                }

                if (ServicoWS.GetInstance().VerificaAtualizaVersao(ctokensistema, tipo_cliente.ToString(), versao, ref versao_sistema, ref msg_erro))
                {
                    // Any text difference counts as an update, so server "2.1" against local
                    // "2.10" still offers a download; version order is not compared.
                    if (versao_sistema != versao)
                    {
                        if (MessageBox.Show("Já está disponível uma nova versão do Comunica SeldeTia para download. Deseja atualizá-lo?", "Atualização", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // When the user answers Yes, opens the download page with the system's
                            // default handler.
                            Process.Start(@"http://www.comunica.example/downloads.aspx");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não há atualizações para o Comunica SeldeTia.", "Verificar Atualização");
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possivel verificar atualização : " + Util.SuporteXML.trataErro(msg_erro), "Verificar Atualização");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro");
            }
        }

    }
}
