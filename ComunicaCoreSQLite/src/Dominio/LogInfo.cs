using System;

namespace ComunicaCoreSQLite.Dominio
{
    /// <summary>
    /// Classe que representa o LogInfo, Entity do sistema.
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// Construtor da Classe LogInfo.
        /// Iniciando atributos privados.
        /// </summary>
        public LogInfo()
        {

        }

        /// <summary>
        /// Construtor da Classe LogInfo com parametros,
        /// esse construtor inicia os atributos privados com
        /// valor padrao.
        /// </summary>
        /// <param name="sequencia">Sequencial do Log.</param>
        /// <param name="id">Identificador do log.</param>
        /// <param name="data">Data do log.</param>
        /// <param name="servico">Servico utilizado para gravar log.</param>
        /// <param name="chave">Chave para gravar log</param>
        /// <param name="arquivo">Nome do arquivo para gravar log</param>
        /// <param name="tipo">Tipo do log.</param>
        /// <param name="erro">Erro no log.</param>
        /// <param name="codpedlab">Codigo padrao laboratorial do log.</param>
        public LogInfo(
            int sequencia, 
            int id, DateTime data, 
            string servico,
            string chave,
            string arquivo, 
            string tipo, 
            string erro, 
            string codpedlab)
        {
            // The constructor stores each argument unchanged; null strings are kept as null
            // despite the empty-string defaults on the fields.
            _sequencia=sequencia;
            _id=id;
            _data=data;
            _servico = servico;
            _chave = chave;
            _arquivo=arquivo;
            _tipo=tipo;
            _erro=erro;
            _codpedlab=codpedlab;
        }

        /// <summary>
        /// Sequencia do log.
        /// </summary>
        public int Sequencia
        {
            get { return _sequencia; }
            set { _sequencia = value; }
        }
        private int _sequencia;

        /// <summary>
        /// Identificador do log.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set {_id = value;  }
        }
        private int _id;

        /// <summary>
        /// Data do log.
        /// </summary>
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        private DateTime _data;

        /// <summary>
        /// Chave do log.
        /// </summary>
        public string Chave
        {
            get { return _chave; }
            set { _chave = value; }
        }
        /// <summary>
        /// Strings default to empty only when the parameterless constructor is used.
        /// </summary>
        private string _chave = "";

        /// <summary>
        /// Servico utilizado para gravar o log.
        /// </summary>
        public string Servico
        {
            get { return _servico; }
            set { _servico = value; }
        }
        private string _servico = "";

        /// <summary>
        /// Nome do arquivo utilizado para gravar o log.
        /// </summary>
        public string Arquivo
        {
            get { return _arquivo; }
            set {_arquivo = value; }
        }
        private string _arquivo = "";

        /// <summary>
        /// Tipo do log.
        /// </summary>
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        private string _tipo = "";

        /// <summary>
        /// Mensagem de erro do log.
        /// </summary>
        public string Erro
        {
            get { return _erro; }
            set { _erro = value; }
        }
        private string _erro = "";

        /// <summary>
        /// Codigo padrao laboratorial do log.
        /// </summary>
        public string CodPedLab
        {
            get { return _codpedlab; }
            set { _codpedlab = value; }
        }
        private string _codpedlab = "";
    }
}
