using System;

namespace ComunicaCoreSQLite.Services
{
    /// <summary>
    /// A classe de resposta a ser enviada pelo ServicoWeb de verificacao do arquivo de comunicao
    /// </summary>
    public class Response
    {
        #region Propriedades

        /// <summary>
        /// Chave (login de acesso do cliente)
        /// </summary>
        public string Chave { get; set; }

        /// <summary>
        /// Senha do cliente
        /// </summary>
        public string Senha { get; set; }

        /// <summary>
        /// Nome do cliente
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Tipo de Conversão
        /// </summary>
        public char TipoConversao { get; set; }

        /// <summary>
        /// Tipo de Cliente
        /// </summary>
        public char TipoCliente { get; set; }

        /// <summary>
        /// Data que ocorreu o último acesso à internet
        /// </summary>
        public DateTime dtUltAcesso { get; set; }

        /// <summary>
        /// Data do último recebimento
        /// </summary>
        public DateTime dtUltRecebimento { get; set; }

        /// <summary>
        /// Número de Origem - telefone de origem
        /// </summary>
        public string cdOrigem { get; set; }

        /// <summary>
        /// Indica o nome do método sendo utilizado
        /// </summary>
        public string NmMetodo { get; set; }

        /// <summary>
        /// Indica o id do método a ser utilizado
        /// </summary>
        public int idMetodo { get; set; }

        /// <summary>
        /// Indica o código do método a ser utilizado
        /// </summary>
        public string cdMetodoExtensao { get; set; }

        /// <summary>
        /// Indica a existencia da configuracao de controle
        /// </summary>
        public bool idExisteCfgControle { get; set; }

        /// <summary>
        /// Indica o id da flage do arquivo ser compactado.
        /// </summary>
        public bool idCompressFile { get; set; }

        #endregion
    }
}
