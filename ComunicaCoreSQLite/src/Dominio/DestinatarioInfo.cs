namespace ComunicaCoreSQLite.Dominio
{
    /// <summary>
    /// Classe que representa o DestinatarioInfo, Entity do sistema.
    /// </summary>
    public class DestinatarioInfo
    {

        /// <summary>
        /// Construtor da Classe DestinatarioInfo.
        /// Iniciando atributos privados.
        /// </summary>
        public DestinatarioInfo()
        {

        }

        /// <summary>
        /// Identificador interno do destinatario.
        /// </summary>
        public int Id
        {
            // All properties are plain storage with no validation.
            get { return _id; }
            set { _id = value; }
        }
        private int _id;

        /// <summary>
        /// Chave do destinatario.
        /// </summary>
        public string ChaveDest
        {
            get { return _chavedest; }
            set { _chavedest = value; }
        }
        /// <summary>
        /// String fields start as empty strings, so a new instance never returns null until a
        /// caller assigns null.
        /// </summary>
        private string _chavedest = "";

        /// <summary>
        /// Nome do destinatario.
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        private string _nome = "";

        /// <summary>
        /// Tipo de conversao do destinatario.
        /// </summary>
        public string TipoConversao
        {
            get { return _tipo_conversao; }
            set { _tipo_conversao = value; }
        }
        private string _tipo_conversao = "";

        /// <summary>
        /// Tipo de instalacao do destinatario.
        /// </summary>
        public string Tipo_cliente
        {
            get { return _tipo_cliente; }
            set { _tipo_cliente = value; }
        }
        private string _tipo_cliente = "";

        /// <summary>
        /// Diretorio de envio do destinatario.
        /// </summary>
        public string Direnvio
        {
            get { return _dir_envio; }
            set { _dir_envio = value; }
        }
        private string _dir_envio = "";

        /// <summary>
        /// Diretorio de recebido do destinatario.
        /// </summary>
        public string Dirreceb
        {
            get { return _dir_receb; }
            set { _dir_receb = value; }
        }
        private string _dir_receb = "";

        /// <summary>
        /// Numero de origem do destinatario.
        /// </summary>
        public string CdOrigem
        {
            get { return _cd_origem; }
            set { _cd_origem = value; }
        }
        private string _cd_origem = "";

        /// <summary>
        /// Identificador do metodo do destinatario.
        /// </summary>
        public int IdMetodo
        {
            get { return _id_metodo; }
            set { _id_metodo = value; }
        }
        /// <summary>
        /// Numeric and boolean fields start at 0 and false.
        /// </summary>
        private int _id_metodo;

        /// <summary>
        /// Nome do metodo do destinatario
        /// </summary>
        public string NmMetodo
        {
            get { return _nm_metodo; }
            set { _nm_metodo = value; }
        }
        private string _nm_metodo = "";

        /// <summary>
        /// Codigo da extensao do metodo do destinatario.
        /// </summary>
        public string CdMetodoExtensao
        {
            get { return _cd_metodo_extensao; }
            set { _cd_metodo_extensao = value; }
        }
        private string _cd_metodo_extensao = "";

        /// <summary>
        /// Identificador se imprime etiqueta do destinatario.
        /// </summary>
        public bool IdImprimeEtiqueta
        {
            get { return _id_imprime_etiqueta; }
            set { _id_imprime_etiqueta = value; }
        }
        private bool _id_imprime_etiqueta;

        /// <summary>
        /// Diretorio da impressora do destinatario.
        /// </summary>
        public string Dirimpressora
        {
            get { return _dir_impressora; }
            set { _dir_impressora = value; }
        }
        private string _dir_impressora = "";

        /// <summary>
        /// Identificador do metodo ativo do destinatario.
        /// </summary>
        public bool IdMetodoAtivo
        {
            get { return _id_metodo_ativo; }
            set { _id_metodo_ativo = value; }
        }
        private bool _id_metodo_ativo;

        /// <summary>
        /// Chave de selecao do destinatario.
        /// </summary>
        public string Chaveselecao
        {
            get { return _chaveselecao; }
            set { _chaveselecao = value; }
        }
        /// <summary>
        /// Unlike its neighbours this field has no explicit modifier, so it is private by default.
        /// </summary>
        string _chaveselecao = "";

        /// <summary>
        /// Identificador de existencia de cfg controle do destinatario.
        /// </summary>
        public bool IdExisteCfgControle
        {
            get { return _id_existe_cfg_controle; }
            set { _id_existe_cfg_controle = value; }
        }
        private bool _id_existe_cfg_controle;

        /// <summary>
        /// Identificador de enviar arquivo do destinatario.
        /// </summary>
        public bool IdEnviaArquivo
        {
            get { return _id_envia_arquivo; }
            set { _id_envia_arquivo = value; }
        }
        private bool _id_envia_arquivo;
    }
}
