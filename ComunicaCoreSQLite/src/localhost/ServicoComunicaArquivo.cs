namespace ComunicaCoreSQLite.localhost {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicoComunicaArquivoSoap", Namespace="http://ws.example/")]
    public class ServicoComunicaArquivo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AutenticacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizaUltimoAcessoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizaUltimoAcesso_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizaUltimoRecbtoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDestinatariosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaUsuarioDoClienteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaClienteDoUsuarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaArquivoOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaArquivoV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaArquivoConverteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaArquivoConverteLZMAOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaArquivoConverteV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecutaMetodoComunicaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeListaArquivoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeListaArquivoJSONOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeListaArquivoJSON_V2OperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeListaArquivoSlineLabOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeListaArquivoJSONselecaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeArquivoCompressOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeArquivoCompressV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback RecebeArquivoCompressLZMAOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerificarVersaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerificaAtualizaVersaoOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ServicoComunicaArquivo() {
            this.Url = global::ComunicaCoreSQLite.Properties.Settings.Default.ComunicaCore_localhost_ServicoComunicaArquivo;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event AutenticacaoCompletedEventHandler AutenticacaoCompleted;
        
        /// <remarks/>
        public event AtualizaUltimoAcessoCompletedEventHandler AtualizaUltimoAcessoCompleted;
        
        /// <remarks/>
        public event AtualizaUltimoAcesso_V2CompletedEventHandler AtualizaUltimoAcesso_V2Completed;
        
        /// <remarks/>
        public event AtualizaUltimoRecbtoCompletedEventHandler AtualizaUltimoRecbtoCompleted;
        
        /// <remarks/>
        public event GetDestinatariosCompletedEventHandler GetDestinatariosCompleted;
        
        /// <remarks/>
        public event ValidaUsuarioDoClienteCompletedEventHandler ValidaUsuarioDoClienteCompleted;
        
        /// <remarks/>
        public event ValidaClienteDoUsuarioCompletedEventHandler ValidaClienteDoUsuarioCompleted;
        
        /// <remarks/>
        public event EnviaArquivoCompletedEventHandler EnviaArquivoCompleted;
        
        /// <remarks/>
        public event EnviaArquivoV2CompletedEventHandler EnviaArquivoV2Completed;
        
        /// <remarks/>
        public event EnviaArquivoConverteCompletedEventHandler EnviaArquivoConverteCompleted;
        
        /// <remarks/>
        public event EnviaArquivoConverteLZMACompletedEventHandler EnviaArquivoConverteLZMACompleted;
        
        /// <remarks/>
        public event EnviaArquivoConverteV2CompletedEventHandler EnviaArquivoConverteV2Completed;
        
        /// <remarks/>
        public event ExecutaMetodoComunicaCompletedEventHandler ExecutaMetodoComunicaCompleted;
        
        /// <remarks/>
        public event RecebeListaArquivoCompletedEventHandler RecebeListaArquivoCompleted;
        
        /// <remarks/>
        public event RecebeListaArquivoJSONCompletedEventHandler RecebeListaArquivoJSONCompleted;
        
        /// <remarks/>
        public event RecebeListaArquivoJSON_V2CompletedEventHandler RecebeListaArquivoJSON_V2Completed;
        
        /// <remarks/>
        public event RecebeListaArquivoSlineLabCompletedEventHandler RecebeListaArquivoSlineLabCompleted;
        
        /// <remarks/>
        public event RecebeListaArquivoJSONselecaoCompletedEventHandler RecebeListaArquivoJSONselecaoCompleted;
        
        /// <remarks/>
        public event RecebeArquivoCompressCompletedEventHandler RecebeArquivoCompressCompleted;
        
        /// <remarks/>
        public event RecebeArquivoCompressV2CompletedEventHandler RecebeArquivoCompressV2Completed;
        
        /// <remarks/>
        public event RecebeArquivoCompressLZMACompletedEventHandler RecebeArquivoCompressLZMACompleted;
        
        /// <remarks/>
        public event VerificarVersaoCompletedEventHandler VerificarVersaoCompleted;
        
        /// <remarks/>
        public event VerificaAtualizaVersaoCompletedEventHandler VerificaAtualizaVersaoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/Autenticacao", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Autenticacao(string chave, string senha, char tipo, ref string cripto, ref string erro) {
            object[] results = this.Invoke("Autenticacao", new object[] {
                        chave,
                        senha,
                        tipo,
                        cripto,
                        erro});
            cripto = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AutenticacaoAsync(string chave, string senha, char tipo, string cripto, string erro) {
            this.AutenticacaoAsync(chave, senha, tipo, cripto, erro, null);
        }
        
        /// <remarks/>
        public void AutenticacaoAsync(string chave, string senha, char tipo, string cripto, string erro, object userState) {
            if ((this.AutenticacaoOperationCompleted == null)) {
                this.AutenticacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutenticacaoOperationCompleted);
            }
            this.InvokeAsync("Autenticacao", new object[] {
                        chave,
                        senha,
                        tipo,
                        cripto,
                        erro}, this.AutenticacaoOperationCompleted, userState);
        }
        
        private void OnAutenticacaoOperationCompleted(object arg) {
            if ((this.AutenticacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutenticacaoCompleted(this, new AutenticacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/AtualizaUltimoAcesso", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AtualizaUltimoAcesso(string cripto, string tipo, string idarqcom, ref string erro) {
            object[] results = this.Invoke("AtualizaUltimoAcesso", new object[] {
                        cripto,
                        tipo,
                        idarqcom,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AtualizaUltimoAcessoAsync(string cripto, string tipo, string idarqcom, string erro) {
            this.AtualizaUltimoAcessoAsync(cripto, tipo, idarqcom, erro, null);
        }
        
        /// <remarks/>
        public void AtualizaUltimoAcessoAsync(string cripto, string tipo, string idarqcom, string erro, object userState) {
            if ((this.AtualizaUltimoAcessoOperationCompleted == null)) {
                this.AtualizaUltimoAcessoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizaUltimoAcessoOperationCompleted);
            }
            this.InvokeAsync("AtualizaUltimoAcesso", new object[] {
                        cripto,
                        tipo,
                        idarqcom,
                        erro}, this.AtualizaUltimoAcessoOperationCompleted, userState);
        }
        
        private void OnAtualizaUltimoAcessoOperationCompleted(object arg) {
            if ((this.AtualizaUltimoAcessoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizaUltimoAcessoCompleted(this, new AtualizaUltimoAcessoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/AtualizaUltimoAcesso_V2", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AtualizaUltimoAcesso_V2(string cripto, string tipo, string chaveorig, string idarqcom, int metodo, ref string erro) {
            object[] results = this.Invoke("AtualizaUltimoAcesso_V2", new object[] {
                        cripto,
                        tipo,
                        chaveorig,
                        idarqcom,
                        metodo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AtualizaUltimoAcesso_V2Async(string cripto, string tipo, string chaveorig, string idarqcom, int metodo, string erro) {
            this.AtualizaUltimoAcesso_V2Async(cripto, tipo, chaveorig, idarqcom, metodo, erro, null);
        }
        
        /// <remarks/>
        public void AtualizaUltimoAcesso_V2Async(string cripto, string tipo, string chaveorig, string idarqcom, int metodo, string erro, object userState) {
            if ((this.AtualizaUltimoAcesso_V2OperationCompleted == null)) {
                this.AtualizaUltimoAcesso_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizaUltimoAcesso_V2OperationCompleted);
            }
            this.InvokeAsync("AtualizaUltimoAcesso_V2", new object[] {
                        cripto,
                        tipo,
                        chaveorig,
                        idarqcom,
                        metodo,
                        erro}, this.AtualizaUltimoAcesso_V2OperationCompleted, userState);
        }
        
        private void OnAtualizaUltimoAcesso_V2OperationCompleted(object arg) {
            if ((this.AtualizaUltimoAcesso_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizaUltimoAcesso_V2Completed(this, new AtualizaUltimoAcesso_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/AtualizaUltimoRecbto", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AtualizaUltimoRecbto(string cripto, string tipo, ref string erro) {
            object[] results = this.Invoke("AtualizaUltimoRecbto", new object[] {
                        cripto,
                        tipo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AtualizaUltimoRecbtoAsync(string cripto, string tipo, string erro) {
            this.AtualizaUltimoRecbtoAsync(cripto, tipo, erro, null);
        }
        
        /// <remarks/>
        public void AtualizaUltimoRecbtoAsync(string cripto, string tipo, string erro, object userState) {
            if ((this.AtualizaUltimoRecbtoOperationCompleted == null)) {
                this.AtualizaUltimoRecbtoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizaUltimoRecbtoOperationCompleted);
            }
            this.InvokeAsync("AtualizaUltimoRecbto", new object[] {
                        cripto,
                        tipo,
                        erro}, this.AtualizaUltimoRecbtoOperationCompleted, userState);
        }
        
        private void OnAtualizaUltimoRecbtoOperationCompleted(object arg) {
            if ((this.AtualizaUltimoRecbtoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizaUltimoRecbtoCompleted(this, new AtualizaUltimoRecbtoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/GetDestinatarios", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDestinatarios(string cripto, string chave, string tipo, ref string listajson, ref string erro) {
            object[] results = this.Invoke("GetDestinatarios", new object[] {
                        cripto,
                        chave,
                        tipo,
                        listajson,
                        erro});
            listajson = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetDestinatariosAsync(string cripto, string chave, string tipo, string listajson, string erro) {
            this.GetDestinatariosAsync(cripto, chave, tipo, listajson, erro, null);
        }
        
        /// <remarks/>
        public void GetDestinatariosAsync(string cripto, string chave, string tipo, string listajson, string erro, object userState) {
            if ((this.GetDestinatariosOperationCompleted == null)) {
                this.GetDestinatariosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDestinatariosOperationCompleted);
            }
            this.InvokeAsync("GetDestinatarios", new object[] {
                        cripto,
                        chave,
                        tipo,
                        listajson,
                        erro}, this.GetDestinatariosOperationCompleted, userState);
        }
        
        private void OnGetDestinatariosOperationCompleted(object arg) {
            if ((this.GetDestinatariosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDestinatariosCompleted(this, new GetDestinatariosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/ValidaUsuarioDoCliente", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidaUsuarioDoCliente(string chave, string senha, string cd_usucom, ref string erro) {
            object[] results = this.Invoke("ValidaUsuarioDoCliente", new object[] {
                        chave,
                        senha,
                        cd_usucom,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidaUsuarioDoClienteAsync(string chave, string senha, string cd_usucom, string erro) {
            this.ValidaUsuarioDoClienteAsync(chave, senha, cd_usucom, erro, null);
        }
        
        /// <remarks/>
        public void ValidaUsuarioDoClienteAsync(string chave, string senha, string cd_usucom, string erro, object userState) {
            if ((this.ValidaUsuarioDoClienteOperationCompleted == null)) {
                this.ValidaUsuarioDoClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaUsuarioDoClienteOperationCompleted);
            }
            this.InvokeAsync("ValidaUsuarioDoCliente", new object[] {
                        chave,
                        senha,
                        cd_usucom,
                        erro}, this.ValidaUsuarioDoClienteOperationCompleted, userState);
        }
        
        private void OnValidaUsuarioDoClienteOperationCompleted(object arg) {
            if ((this.ValidaUsuarioDoClienteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidaUsuarioDoClienteCompleted(this, new ValidaUsuarioDoClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/ValidaClienteDoUsuario", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidaClienteDoUsuario(string chave, string senha, string cd_cliente, ref string erro) {
            object[] results = this.Invoke("ValidaClienteDoUsuario", new object[] {
                        chave,
                        senha,
                        cd_cliente,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidaClienteDoUsuarioAsync(string chave, string senha, string cd_cliente, string erro) {
            this.ValidaClienteDoUsuarioAsync(chave, senha, cd_cliente, erro, null);
        }
        
        /// <remarks/>
        public void ValidaClienteDoUsuarioAsync(string chave, string senha, string cd_cliente, string erro, object userState) {
            if ((this.ValidaClienteDoUsuarioOperationCompleted == null)) {
                this.ValidaClienteDoUsuarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaClienteDoUsuarioOperationCompleted);
            }
            this.InvokeAsync("ValidaClienteDoUsuario", new object[] {
                        chave,
                        senha,
                        cd_cliente,
                        erro}, this.ValidaClienteDoUsuarioOperationCompleted, userState);
        }
        
        private void OnValidaClienteDoUsuarioOperationCompleted(object arg) {
            if ((this.ValidaClienteDoUsuarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidaClienteDoUsuarioCompleted(this, new ValidaClienteDoUsuarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/EnviaArquivo", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnviaArquivo(string cripto, string cliente, string usuario, string nome, string servico, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] textoCompress, ref string erro) {
            object[] results = this.Invoke("EnviaArquivo", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EnviaArquivoAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string erro) {
            this.EnviaArquivoAsync(cripto, cliente, usuario, nome, servico, textoCompress, erro, null);
        }
        
        /// <remarks/>
        public void EnviaArquivoAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string erro, object userState) {
            if ((this.EnviaArquivoOperationCompleted == null)) {
                this.EnviaArquivoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaArquivoOperationCompleted);
            }
            this.InvokeAsync("EnviaArquivo", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        erro}, this.EnviaArquivoOperationCompleted, userState);
        }
        
        private void OnEnviaArquivoOperationCompleted(object arg) {
            if ((this.EnviaArquivoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaArquivoCompleted(this, new EnviaArquivoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/EnviaArquivoV2", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnviaArquivoV2(string cripto, string cliente, string usuario, string nome, string servico, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] textoCompress, string encode, ref string erro) {
            object[] results = this.Invoke("EnviaArquivoV2", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        encode,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EnviaArquivoV2Async(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string encode, string erro) {
            this.EnviaArquivoV2Async(cripto, cliente, usuario, nome, servico, textoCompress, encode, erro, null);
        }
        
        /// <remarks/>
        public void EnviaArquivoV2Async(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string encode, string erro, object userState) {
            if ((this.EnviaArquivoV2OperationCompleted == null)) {
                this.EnviaArquivoV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaArquivoV2OperationCompleted);
            }
            this.InvokeAsync("EnviaArquivoV2", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        encode,
                        erro}, this.EnviaArquivoV2OperationCompleted, userState);
        }
        
        private void OnEnviaArquivoV2OperationCompleted(object arg) {
            if ((this.EnviaArquivoV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaArquivoV2Completed(this, new EnviaArquivoV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/EnviaArquivoConverte", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnviaArquivoConverte(string cripto, string cliente, string usuario, string nome, string servico, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] textoCompress, string encode, string metodo, ref string erro) {
            object[] results = this.Invoke("EnviaArquivoConverte", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        encode,
                        metodo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string encode, string metodo, string erro) {
            this.EnviaArquivoConverteAsync(cripto, cliente, usuario, nome, servico, textoCompress, encode, metodo, erro, null);
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] textoCompress, string encode, string metodo, string erro, object userState) {
            if ((this.EnviaArquivoConverteOperationCompleted == null)) {
                this.EnviaArquivoConverteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaArquivoConverteOperationCompleted);
            }
            this.InvokeAsync("EnviaArquivoConverte", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        textoCompress,
                        encode,
                        metodo,
                        erro}, this.EnviaArquivoConverteOperationCompleted, userState);
        }
        
        private void OnEnviaArquivoConverteOperationCompleted(object arg) {
            if ((this.EnviaArquivoConverteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaArquivoConverteCompleted(this, new EnviaArquivoConverteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/EnviaArquivoConverteLZMA", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnviaArquivoConverteLZMA(string cripto, string cliente, string usuario, string nome, string servico, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] compressed, string encode, string metodo, ref string erro) {
            object[] results = this.Invoke("EnviaArquivoConverteLZMA", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        compressed,
                        encode,
                        metodo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteLZMAAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] compressed, string encode, string metodo, string erro) {
            this.EnviaArquivoConverteLZMAAsync(cripto, cliente, usuario, nome, servico, compressed, encode, metodo, erro, null);
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteLZMAAsync(string cripto, string cliente, string usuario, string nome, string servico, byte[] compressed, string encode, string metodo, string erro, object userState) {
            if ((this.EnviaArquivoConverteLZMAOperationCompleted == null)) {
                this.EnviaArquivoConverteLZMAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaArquivoConverteLZMAOperationCompleted);
            }
            this.InvokeAsync("EnviaArquivoConverteLZMA", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        compressed,
                        encode,
                        metodo,
                        erro}, this.EnviaArquivoConverteLZMAOperationCompleted, userState);
        }
        
        private void OnEnviaArquivoConverteLZMAOperationCompleted(object arg) {
            if ((this.EnviaArquivoConverteLZMACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaArquivoConverteLZMACompleted(this, new EnviaArquivoConverteLZMACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/EnviaArquivoConverteV2", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnviaArquivoConverteV2(string cripto, string cliente, string usuario, string nome, string servico, string texto, string encode, string metodo, ref string erro) {
            object[] results = this.Invoke("EnviaArquivoConverteV2", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        texto,
                        encode,
                        metodo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteV2Async(string cripto, string cliente, string usuario, string nome, string servico, string texto, string encode, string metodo, string erro) {
            this.EnviaArquivoConverteV2Async(cripto, cliente, usuario, nome, servico, texto, encode, metodo, erro, null);
        }
        
        /// <remarks/>
        public void EnviaArquivoConverteV2Async(string cripto, string cliente, string usuario, string nome, string servico, string texto, string encode, string metodo, string erro, object userState) {
            if ((this.EnviaArquivoConverteV2OperationCompleted == null)) {
                this.EnviaArquivoConverteV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaArquivoConverteV2OperationCompleted);
            }
            this.InvokeAsync("EnviaArquivoConverteV2", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        nome,
                        servico,
                        texto,
                        encode,
                        metodo,
                        erro}, this.EnviaArquivoConverteV2OperationCompleted, userState);
        }
        
        private void OnEnviaArquivoConverteV2OperationCompleted(object arg) {
            if ((this.EnviaArquivoConverteV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaArquivoConverteV2Completed(this, new EnviaArquivoConverteV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/ExecutaMetodoComunica", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExecutaMetodoComunica(string cripto, string cliente, string usuario, string servico, string metodo, ref string erro) {
            object[] results = this.Invoke("ExecutaMetodoComunica", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        servico,
                        metodo,
                        erro});
            erro = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExecutaMetodoComunicaAsync(string cripto, string cliente, string usuario, string servico, string metodo, string erro) {
            this.ExecutaMetodoComunicaAsync(cripto, cliente, usuario, servico, metodo, erro, null);
        }
        
        /// <remarks/>
        public void ExecutaMetodoComunicaAsync(string cripto, string cliente, string usuario, string servico, string metodo, string erro, object userState) {
            if ((this.ExecutaMetodoComunicaOperationCompleted == null)) {
                this.ExecutaMetodoComunicaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecutaMetodoComunicaOperationCompleted);
            }
            this.InvokeAsync("ExecutaMetodoComunica", new object[] {
                        cripto,
                        cliente,
                        usuario,
                        servico,
                        metodo,
                        erro}, this.ExecutaMetodoComunicaOperationCompleted, userState);
        }
        
        private void OnExecutaMetodoComunicaOperationCompleted(object arg) {
            if ((this.ExecutaMetodoComunicaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecutaMetodoComunicaCompleted(this, new ExecutaMetodoComunicaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeListaArquivo", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeListaArquivo(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, ref System.Data.DataSet lista, ref string erro) {
            object[] results = this.Invoke("RecebeListaArquivo", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        datainicio,
                        datafim,
                        lista,
                        erro});
            lista = ((System.Data.DataSet)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeListaArquivoAsync(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, System.Data.DataSet lista, string erro) {
            this.RecebeListaArquivoAsync(cripto, chave, senha, tipo, datainicio, datafim, lista, erro, null);
        }
        
        /// <remarks/>
        public void RecebeListaArquivoAsync(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, System.Data.DataSet lista, string erro, object userState) {
            if ((this.RecebeListaArquivoOperationCompleted == null)) {
                this.RecebeListaArquivoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeListaArquivoOperationCompleted);
            }
            this.InvokeAsync("RecebeListaArquivo", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        datainicio,
                        datafim,
                        lista,
                        erro}, this.RecebeListaArquivoOperationCompleted, userState);
        }
        
        private void OnRecebeListaArquivoOperationCompleted(object arg) {
            if ((this.RecebeListaArquivoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeListaArquivoCompleted(this, new RecebeListaArquivoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeListaArquivoJSON", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeListaArquivoJSON(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, ref string listaJSON, ref string erro) {
            object[] results = this.Invoke("RecebeListaArquivoJSON", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro});
            listaJSON = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSONAsync(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, string listaJSON, string erro) {
            this.RecebeListaArquivoJSONAsync(cripto, chave, senha, tipo, datainicio, datafim, listaJSON, erro, null);
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSONAsync(string cripto, string chave, string senha, string tipo, string datainicio, string datafim, string listaJSON, string erro, object userState) {
            if ((this.RecebeListaArquivoJSONOperationCompleted == null)) {
                this.RecebeListaArquivoJSONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeListaArquivoJSONOperationCompleted);
            }
            this.InvokeAsync("RecebeListaArquivoJSON", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro}, this.RecebeListaArquivoJSONOperationCompleted, userState);
        }
        
        private void OnRecebeListaArquivoJSONOperationCompleted(object arg) {
            if ((this.RecebeListaArquivoJSONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeListaArquivoJSONCompleted(this, new RecebeListaArquivoJSONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeListaArquivoJSON_V2", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeListaArquivoJSON_V2(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, ref string listaJSON, ref string erro) {
            object[] results = this.Invoke("RecebeListaArquivoJSON_V2", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        chaveorig,
                        metodo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro});
            listaJSON = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSON_V2Async(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, string listaJSON, string erro) {
            this.RecebeListaArquivoJSON_V2Async(cripto, chave, senha, tipo, chaveorig, metodo, datainicio, datafim, listaJSON, erro, null);
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSON_V2Async(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, string listaJSON, string erro, object userState) {
            if ((this.RecebeListaArquivoJSON_V2OperationCompleted == null)) {
                this.RecebeListaArquivoJSON_V2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeListaArquivoJSON_V2OperationCompleted);
            }
            this.InvokeAsync("RecebeListaArquivoJSON_V2", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        chaveorig,
                        metodo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro}, this.RecebeListaArquivoJSON_V2OperationCompleted, userState);
        }
        
        private void OnRecebeListaArquivoJSON_V2OperationCompleted(object arg) {
            if ((this.RecebeListaArquivoJSON_V2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeListaArquivoJSON_V2Completed(this, new RecebeListaArquivoJSON_V2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeListaArquivoSlineLab", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeListaArquivoSlineLab(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, ref string listaJSON, ref string erro) {
            object[] results = this.Invoke("RecebeListaArquivoSlineLab", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        chaveorig,
                        metodo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro});
            listaJSON = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeListaArquivoSlineLabAsync(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, string listaJSON, string erro) {
            this.RecebeListaArquivoSlineLabAsync(cripto, chave, senha, tipo, chaveorig, metodo, datainicio, datafim, listaJSON, erro, null);
        }
        
        /// <remarks/>
        public void RecebeListaArquivoSlineLabAsync(string cripto, string chave, string senha, string tipo, string chaveorig, int metodo, string datainicio, string datafim, string listaJSON, string erro, object userState) {
            if ((this.RecebeListaArquivoSlineLabOperationCompleted == null)) {
                this.RecebeListaArquivoSlineLabOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeListaArquivoSlineLabOperationCompleted);
            }
            this.InvokeAsync("RecebeListaArquivoSlineLab", new object[] {
                        cripto,
                        chave,
                        senha,
                        tipo,
                        chaveorig,
                        metodo,
                        datainicio,
                        datafim,
                        listaJSON,
                        erro}, this.RecebeListaArquivoSlineLabOperationCompleted, userState);
        }
        
        private void OnRecebeListaArquivoSlineLabOperationCompleted(object arg) {
            if ((this.RecebeListaArquivoSlineLabCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeListaArquivoSlineLabCompleted(this, new RecebeListaArquivoSlineLabCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeListaArquivoJSONselecao", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeListaArquivoJSONselecao(string cripto, string chave, string senha, string usucom, string tipo, string datainicio, string datafim, int metodo, string ordem, ref string listaJSON, ref string erro) {
            object[] results = this.Invoke("RecebeListaArquivoJSONselecao", new object[] {
                        cripto,
                        chave,
                        senha,
                        usucom,
                        tipo,
                        datainicio,
                        datafim,
                        metodo,
                        ordem,
                        listaJSON,
                        erro});
            listaJSON = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSONselecaoAsync(string cripto, string chave, string senha, string usucom, string tipo, string datainicio, string datafim, int metodo, string ordem, string listaJSON, string erro) {
            this.RecebeListaArquivoJSONselecaoAsync(cripto, chave, senha, usucom, tipo, datainicio, datafim, metodo, ordem, listaJSON, erro, null);
        }
        
        /// <remarks/>
        public void RecebeListaArquivoJSONselecaoAsync(string cripto, string chave, string senha, string usucom, string tipo, string datainicio, string datafim, int metodo, string ordem, string listaJSON, string erro, object userState) {
            if ((this.RecebeListaArquivoJSONselecaoOperationCompleted == null)) {
                this.RecebeListaArquivoJSONselecaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeListaArquivoJSONselecaoOperationCompleted);
            }
            this.InvokeAsync("RecebeListaArquivoJSONselecao", new object[] {
                        cripto,
                        chave,
                        senha,
                        usucom,
                        tipo,
                        datainicio,
                        datafim,
                        metodo,
                        ordem,
                        listaJSON,
                        erro}, this.RecebeListaArquivoJSONselecaoOperationCompleted, userState);
        }
        
        private void OnRecebeListaArquivoJSONselecaoOperationCompleted(object arg) {
            if ((this.RecebeListaArquivoJSONselecaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeListaArquivoJSONselecaoCompleted(this, new RecebeListaArquivoJSONselecaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeArquivoCompress", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeArquivoCompress(string cripto, int id_arquivo, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] textoCompress, ref string erro) {
            object[] results = this.Invoke("RecebeArquivoCompress", new object[] {
                        cripto,
                        id_arquivo,
                        textoCompress,
                        erro});
            textoCompress = ((byte[])(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressAsync(string cripto, int id_arquivo, byte[] textoCompress, string erro) {
            this.RecebeArquivoCompressAsync(cripto, id_arquivo, textoCompress, erro, null);
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressAsync(string cripto, int id_arquivo, byte[] textoCompress, string erro, object userState) {
            if ((this.RecebeArquivoCompressOperationCompleted == null)) {
                this.RecebeArquivoCompressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeArquivoCompressOperationCompleted);
            }
            this.InvokeAsync("RecebeArquivoCompress", new object[] {
                        cripto,
                        id_arquivo,
                        textoCompress,
                        erro}, this.RecebeArquivoCompressOperationCompleted, userState);
        }
        
        private void OnRecebeArquivoCompressOperationCompleted(object arg) {
            if ((this.RecebeArquivoCompressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeArquivoCompressCompleted(this, new RecebeArquivoCompressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeArquivoCompressV2", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeArquivoCompressV2(string cripto, int id_arquivo, ref string strEncode, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] textoCompress, ref string erro) {
            object[] results = this.Invoke("RecebeArquivoCompressV2", new object[] {
                        cripto,
                        id_arquivo,
                        strEncode,
                        textoCompress,
                        erro});
            strEncode = ((string)(results[1]));
            textoCompress = ((byte[])(results[2]));
            erro = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressV2Async(string cripto, int id_arquivo, string strEncode, byte[] textoCompress, string erro) {
            this.RecebeArquivoCompressV2Async(cripto, id_arquivo, strEncode, textoCompress, erro, null);
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressV2Async(string cripto, int id_arquivo, string strEncode, byte[] textoCompress, string erro, object userState) {
            if ((this.RecebeArquivoCompressV2OperationCompleted == null)) {
                this.RecebeArquivoCompressV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeArquivoCompressV2OperationCompleted);
            }
            this.InvokeAsync("RecebeArquivoCompressV2", new object[] {
                        cripto,
                        id_arquivo,
                        strEncode,
                        textoCompress,
                        erro}, this.RecebeArquivoCompressV2OperationCompleted, userState);
        }
        
        private void OnRecebeArquivoCompressV2OperationCompleted(object arg) {
            if ((this.RecebeArquivoCompressV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeArquivoCompressV2Completed(this, new RecebeArquivoCompressV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/RecebeArquivoCompressLZMA", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RecebeArquivoCompressLZMA(string cripto, int id_arquivo, ref string strEncode, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] textoCompress, ref string erro) {
            object[] results = this.Invoke("RecebeArquivoCompressLZMA", new object[] {
                        cripto,
                        id_arquivo,
                        strEncode,
                        textoCompress,
                        erro});
            strEncode = ((string)(results[1]));
            textoCompress = ((byte[])(results[2]));
            erro = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressLZMAAsync(string cripto, int id_arquivo, string strEncode, byte[] textoCompress, string erro) {
            this.RecebeArquivoCompressLZMAAsync(cripto, id_arquivo, strEncode, textoCompress, erro, null);
        }
        
        /// <remarks/>
        public void RecebeArquivoCompressLZMAAsync(string cripto, int id_arquivo, string strEncode, byte[] textoCompress, string erro, object userState) {
            if ((this.RecebeArquivoCompressLZMAOperationCompleted == null)) {
                this.RecebeArquivoCompressLZMAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecebeArquivoCompressLZMAOperationCompleted);
            }
            this.InvokeAsync("RecebeArquivoCompressLZMA", new object[] {
                        cripto,
                        id_arquivo,
                        strEncode,
                        textoCompress,
                        erro}, this.RecebeArquivoCompressLZMAOperationCompleted, userState);
        }
        
        private void OnRecebeArquivoCompressLZMAOperationCompleted(object arg) {
            if ((this.RecebeArquivoCompressLZMACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecebeArquivoCompressLZMACompleted(this, new RecebeArquivoCompressLZMACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/VerificarVersao", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerificarVersao(string cripto, ref string versao, ref string erro) {
            object[] results = this.Invoke("VerificarVersao", new object[] {
                        cripto,
                        versao,
                        erro});
            versao = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VerificarVersaoAsync(string cripto, string versao, string erro) {
            this.VerificarVersaoAsync(cripto, versao, erro, null);
        }
        
        /// <remarks/>
        public void VerificarVersaoAsync(string cripto, string versao, string erro, object userState) {
            if ((this.VerificarVersaoOperationCompleted == null)) {
                this.VerificarVersaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerificarVersaoOperationCompleted);
            }
            this.InvokeAsync("VerificarVersao", new object[] {
                        cripto,
                        versao,
                        erro}, this.VerificarVersaoOperationCompleted, userState);
        }
        
        private void OnVerificarVersaoOperationCompleted(object arg) {
            if ((this.VerificarVersaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerificarVersaoCompleted(this, new VerificarVersaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.example/VerificaAtualizaVersao", RequestNamespace="http://ws.example/", ResponseNamespace="http://ws.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerificaAtualizaVersao(string cripto, string tipo, string versaoinst, ref string versaoatual, ref string erro) {
            object[] results = this.Invoke("VerificaAtualizaVersao", new object[] {
                        cripto,
                        tipo,
                        versaoinst,
                        versaoatual,
                        erro});
            versaoatual = ((string)(results[1]));
            erro = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VerificaAtualizaVersaoAsync(string cripto, string tipo, string versaoinst, string versaoatual, string erro) {
            this.VerificaAtualizaVersaoAsync(cripto, tipo, versaoinst, versaoatual, erro, null);
        }
        
        /// <remarks/>
        public void VerificaAtualizaVersaoAsync(string cripto, string tipo, string versaoinst, string versaoatual, string erro, object userState) {
            if ((this.VerificaAtualizaVersaoOperationCompleted == null)) {
                this.VerificaAtualizaVersaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerificaAtualizaVersaoOperationCompleted);
            }
            this.InvokeAsync("VerificaAtualizaVersao", new object[] {
                        cripto,
                        tipo,
                        versaoinst,
                        versaoatual,
                        erro}, this.VerificaAtualizaVersaoOperationCompleted, userState);
        }
        
        private void OnVerificaAtualizaVersaoOperationCompleted(object arg) {
            if ((this.VerificaAtualizaVersaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerificaAtualizaVersaoCompleted(this, new VerificaAtualizaVersaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
