using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Util;
using Newtonsoft.Json;

namespace ComunicaCoreSQLite.Services
{
    /// <summary>
    /// The file exchange of one login with the web service: sends what waits in the partners'
    /// send folders and receives what the partners sent into the receive folders. Each file is
    /// logged as TRAN or ERRO, and a failed file does not stop the others.
    /// </summary>
    public class EnviarReceber
    {
        private LoginInfo _login;
        private ListView _listview;
        private Label _lblnumarq;
        private bool _automatico;
        private string _token;

        public int Enviados { get; private set; }
        public int Recebidos { get; private set; }
        public int Erros { get; private set; }

        public EnviarReceber(LoginInfo login, ListView listview, Label lblnumarq, bool automatico)
        {
            this._login = login;
            this._listview = listview;
            this._lblnumarq = lblnumarq;
            this._automatico = automatico;
        }

        /// <summary>
        /// Tipo "E" sends, "R" receives what is new, "P" receives everything since datainicio
        /// ("yyyy-MM-dd HH:mm:ss") and "" does both. The execution log starts afresh unless
        /// appendlog is set.
        /// </summary>
        public void Execute(string tipo, string datainicio, bool appendlog)
        {
            Enviados = 0;
            Recebidos = 0;
            Erros = 0;
            LogApp.GravaLog(_login.Chave, "Início da comunicação" + (tipo == "P" ? " desde " + datainicio : ""), appendlog);

            try
            {
                // Authentication runs inside the try, so a refused login is counted as one error
                // and shown, and the closing log line is still written.
                _token = ServicoWS.Autentica(_login);

                if (tipo == "E" || tipo == "")
                    Envia();

                // Every tipo other than "E" receives. "R" and "" pass an empty start date, so only
                // files not yet received come; "P" passes datainicio.
                if (tipo != "E")
                    Recebe(tipo == "P" ? datainicio : "");
            }
            catch (Exception ex)
            {
                // This row has no service, key or file, since the failure is not tied to one file.
                Falha("", "", "", ex.Message);
                Configuracoes.ExibeMensagem(ex.Message, "Erro", _automatico);
            }

            // Always reached, because the catch above does not rethrow. The counters then cover
            // this run only, having been reset at the start.
            LogApp.GravaLog(_login.Chave, "Fim da comunicação : " + Enviados + " enviado(s), " + Recebidos + " recebido(s), " + Erros + " erro(s).", true);
        }

        private void Envia()
        {
            foreach (DestinatarioInfo dest in Destinatario.ListaDestinatario(_login, Destinatario.tpProcesso.Enviar))
            {
                // Partners with the send flag off are skipped. Partners that UpdateDestinatarios
                // creates start with it on.
                if (!dest.IdEnviaArquivo)
                    continue;

                // The loop below reads the list view, so the list must be loaded for this partner
                // before sending.
                new CarregaArquivos("E", _login, dest, _listview, _lblnumarq, _automatico).Execute();

                foreach (ListViewItem item in _listview.Items)
                {
                    // Tag gives the name sent to the service; column 3 holds the path that is read
                    // and later deleted.
                    string nome = item.Tag.ToString();
                    try
                    {
                        string erro = "";
                        string arquivo = item.SubItems[3].Text;
                        byte[] dados = Compacta(File.ReadAllBytes(arquivo));
                        // Type "C" sends with the login as origin and the partner as destination.
                        // Any other type swaps the two keys.
                        bool cliente = _login.TipoInstalacao == "C";

                        if (!ServicoWS.GetInstance().EnviaArquivoConverte(_token, cliente ? _login.Chave : dest.ChaveDest, cliente ? dest.ChaveDest : _login.Chave,
                                                                         nome, dest.NmMetodo, dados, "UTF-8", dest.IdMetodo.ToString(), ref erro))
                            throw new Exception(SuporteXML.trataErro(erro));

                        // The file is deleted only after the service accepted it, so a failed send
                        // leaves it in place for the next run.
                        File.Delete(arquivo);
                        Transacao("ENVIO", dest.ChaveDest, nome);
                        Enviados++;
                    }
                    catch (Exception ex)
                    {
                        // A failed file is counted and logged, and the loop goes on with the next
                        // one.
                        Falha("ENVIO", dest.ChaveDest, nome, ex.Message);
                    }
                }
            }
        }

        private void Recebe(string datainicio)
        {
            foreach (DestinatarioInfo dest in Destinatario.ListaDestinatario(_login, Destinatario.tpProcesso.Receber))
            {
                // A missing receive folder skips the partner before the service is asked, so none
                // of its files are marked as received.
                if (!Directory.Exists(dest.Dirreceb))
                {
                    Falha("RECEBE", dest.ChaveDest, dest.Dirreceb, "O diretório de recebimento não existe.");
                    continue;
                }

                string lista = "";
                string erro = "";
                if (!ServicoWS.GetInstance().RecebeListaArquivoJSON_V2(_token, _login.Chave, _login.Senha, _login.TipoInstalacao, dest.ChaveDest, dest.IdMetodo, datainicio, "", ref lista, ref erro))
                {
                    Falha("RECEBE", dest.ChaveDest, "", SuporteXML.trataErro(erro));
                    continue;
                }

                // Running count before this partner, used below to tell whether it added any file.
                int recebidos = Recebidos;
                foreach (ArqcomDTO arquivo in JsonConvert.DeserializeObject<List<ArqcomDTO>>(lista))
                    RecebeArquivo(dest, arquivo);

                // The list shows the receive folder of the last partner that sent something.
                if (Recebidos > recebidos)
                    new CarregaArquivos("R", _login, dest, _listview, _lblnumarq, _automatico).Execute();
            }
        }

        /// <summary>
        /// Lists the files that the partner sent to the login in the period, received or not.
        /// </summary>
        public List<ArqcomDTO> ListaArquivos(DestinatarioInfo destinatario, DateTime inicio, DateTime fim)
        {
            string lista = "";
            string erro = "";
            _token = ServicoWS.Autentica(_login);

            if (!ServicoWS.GetInstance().RecebeListaArquivoJSONselecao(_token, _login.Chave, _login.Senha, destinatario.ChaveDest, _login.TipoInstalacao,
                                                                       inicio.ToString("yyyy-MM-dd HH:mm:ss"), fim.ToString("yyyy-MM-dd HH:mm:ss"), destinatario.IdMetodo, "", ref lista, ref erro))
                throw new Exception(SuporteXML.trataErro(erro));

            return JsonConvert.DeserializeObject<List<ArqcomDTO>>(lista);
        }

        /// <summary>
        /// Receives the chosen files, each into the receive folder of the partner that sent it.
        /// </summary>
        public void RecebeSelecao(List<ArqcomDTO> lista)
        {
            // Enviados is left as it is, since this path only receives.
            Recebidos = 0;
            Erros = 0;
            _token = ServicoWS.Autentica(_login);

            foreach (ArqcomDTO arquivo in lista)
            {
                // The partner key is on the side opposite the login: cdUsucom for type "C",
                // cdCliente otherwise.
                string chave = _login.TipoInstalacao == "C" ? arquivo.cdUsucom : arquivo.cdCliente;
                RecebeArquivo(Destinatario.GetDestinatario(_login.Id, chave, arquivo.idMetodo), arquivo);
            }
        }

        private void RecebeArquivo(DestinatarioInfo dest, ArqcomDTO arquivo)
        {
            try
            {
                string encode = "";
                string erro = "";
                byte[] dados = null;

                if (!ServicoWS.GetInstance().RecebeArquivoCompressV2(_token, arquivo.idArqcom, ref encode, ref dados, ref erro))
                    throw new Exception(SuporteXML.trataErro(erro));

                // The file is written before the service is told, so a file is never marked
                // received without being on disk. An existing file with the same name is
                // overwritten.
                File.WriteAllBytes(Path.Combine(dest.Dirreceb, arquivo.nmArqcom), Descompacta(dados));

                // If this call fails, the file is already on disk but is counted as an error and
                // is still pending on the service.
                if (!ServicoWS.GetInstance().AtualizaUltimoAcesso_V2(_token, _login.TipoInstalacao, dest.ChaveDest, arquivo.idArqcom.ToString(), dest.IdMetodo, ref erro))
                    throw new Exception(SuporteXML.trataErro(erro));

                Transacao("RECEBE", dest.ChaveDest, arquivo.nmArqcom);
                Recebidos++;
            }
            catch (Exception ex)
            {
                Falha("RECEBE", dest.ChaveDest, arquivo.nmArqcom, ex.Message);
            }
        }

        private void Transacao(string servico, string chave, string arquivo)
        {
            // A success goes both to the log table as TRAN and to the execution log.
            Log.Incluir(new LogInfo(0, _login.Id, DateTime.Now, servico, chave, arquivo, "TRAN", "", ""));
            LogApp.GravaLog(_login.Chave, servico + " " + chave + " : " + arquivo, true);
        }

        private void Falha(string servico, string chave, string arquivo, string erro)
        {
            // Every failure counts here, including one raised before any file was handled.
            Erros++;
            LogApp.GeraLogErro(_login, servico, chave, arquivo, erro, true);
        }

        /// <summary>
        /// The GZipStream must be disposed before ToArray, because disposing writes the final block
        /// and the gzip footer; ToArray still works on the closed MemoryStream.
        /// </summary>
        private static byte[] Compacta(byte[] dados)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(dados, 0, dados.Length);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Data not in gzip format throws here, and RecebeArquivo turns that into a logged failure.
        /// </summary>
        private static byte[] Descompacta(byte[] dados)
        {
            using (GZipStream gz = new GZipStream(new MemoryStream(dados), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
