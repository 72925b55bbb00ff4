using ComunicaCoreSQLite.Util;

namespace ComunicaCoreSQLite.Dominio
{
    /// <summary>
    /// Classe que representa o LoginInfo, Entity do sistema.
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// Construtor da Classe LoginInfo.
        /// Iniciando atributos privados.
        /// </summary>
        public LoginInfo()
        {

        }

        /// <summary>
        /// Construtor da Classe LoginInfo com parametros,
        /// esse construtor inicia os atributos privados com
        /// valor padrao.
        /// </summary>
        /// <param name="id">Identificador interno do login.</param>
        /// <param name="chave">Chave de acesso do login.</param>
        /// <param name="senha">Senha de acesso do login.</param>
        /// <param name="nome">Nome do login.</param>
        /// <param name="tipo_instalacao">Tipo de instalacao do login.</param>
        public LoginInfo(
            int id, 
            string chave,
            string senha,
            string nome,
            string tipo_instalacao)
        {
            // Arguments are stored as given; a null passed here replaces the empty-string default.
            _id=id;
            _chave = chave;
            _senha = senha;
            _nome=nome;
            _tipo_instalacao=tipo_instalacao;
        }

        /// <summary>
        /// Id do login.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _id;

        /// <summary>
        /// Chave de acesso do login.
        /// </summary>
        public string Chave
        {
            get { return _chave; }
            set { _chave = value; }
        }
        private string _chave = "";

        /// <summary>
        /// Senha de acesso do login.
        /// </summary>
        public string Senha
        {
            get { return _senha; }
            set { _senha = value; }
        }
        private string _senha = "";

        /// <summary>
        /// Nome do login.
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        private string _nome = "";

        /// <summary>
        /// Tipo de instalacao do login.
        /// </summary>
        public string TipoInstalacao
        {
            get { return _tipo_instalacao; }
            set { _tipo_instalacao = value; }
        }
        private string _tipo_instalacao = "";

        /// <summary>
        /// Numero do controle de ordem do login.
        /// </summary>
        public int Ordem { get; set; }

        /// <summary>
        /// Metodo privado responsavel por criticar a senha.
        /// Trata os campos de entrada(texto) para informar erro.
        /// </summary>
        /// <param name="senha">Senha para criticar.</param>
        /// <param name="erro">Mostra erro para o usuario por parametro.</param>
        /// <returns></returns>
        public bool CriticaSenha(string senha, ref string erro)
        {

            //VALIDA    SENHA
            if (senha.Length == 0)
            {
                // Checks run in order empty, too long, too short, then characters, so only the
                // first failure is reported in erro.
                erro = "Digite a senha fornecida pela SeldeTia.";
                return false;
            }

            // Accepted lengths are 6 to 8 inclusive; for example "abc12" (5) fails and "abc123"
            // (6) passes.
            if (senha.Length > 8)
            {
                erro = "A senha deve ter 8 caracteres no máximo.";
                return false;
            }

            if (senha.Length < 6)
            {
                erro = "A senha deve ter 6 caracteres no mínimo.";
                return false;
            }

            //  só pode ter letras e números no login:
            if (!ValidaSenha(senha))
            {
                erro = "A senha deve possuir apenas letras e números.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metodo privado responsavel por validar login.
        /// </summary>
        /// <param name="chave">Login para validar.</param>
        /// <returns></returns>
        public bool ValidaLogin(string chave)
        {
            // Allows ASCII letters, digits, '.', '-' and '_'; accented letters fail. An empty key
            // returns true, and a null key throws.
            char[] vetChave = chave.ToCharArray();
            for (int i = 0; i < vetChave.Length; i++)
            {

                if (!(vetChave[i] >= '0' && vetChave[i] <= '9') &&
                    !(vetChave[i] >= 'A' && vetChave[i] <= 'Z') &&
                    !(vetChave[i] >= 'a' && vetChave[i] <= 'z') &&
                    !(vetChave[i] == '.') &&
                    !(vetChave[i] == '-') &&
                    !(vetChave[i] == '_'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Metodo privado responsavel por validar senha.
        /// </summary>
        /// <param name="senha">Senha para validar.</param>
        /// <returns></returns>
        public bool ValidaSenha(string senha)
        {
            // Allows only ASCII letters and digits; an empty string returns true here, so length
            // is checked separately in CriticaSenha.
            char[] vetSenha = senha.ToCharArray();
            for (int i = 0; i < vetSenha.Length; i++)
            {
                if (!(vetSenha[i] >= '0' && vetSenha[i] <= '9') &&
                   !(vetSenha[i] >= 'A' && vetSenha[i] <= 'Z') &&
                   !(vetSenha[i] >= 'a' && vetSenha[i] <= 'z'))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
