/*
 * Describes how each of 23 asynchronous operations finished. Every argument class hands the error,
 * the cancellation flag and the caller's state token to AsyncCompletedEventArgs, and keeps the
 * reply values in its own private object array. Each class has a handler delegate of the same
 * stem, which receives it together with the sender. A handler should check Error and Cancelled
 * before trusting the stored values; code inside a class can instead call the base's
 * RaiseExceptionIfNecessary. The types share names with those in the localhost namespace but are
 * distinct from them, so each namespace's delegates accept only its own arguments.
 */
namespace ComunicaCoreSQLite.resultados {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void AtualizaUltimoAcessoCompletedEventHandler(object sender, AtualizaUltimoAcessoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void AtualizaUltimoAcesso_V2CompletedEventHandler(object sender, AtualizaUltimoAcesso_V2CompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void AtualizaUltimoRecbtoCompletedEventHandler(object sender, AtualizaUltimoRecbtoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void AutenticacaoCompletedEventHandler(object sender, AutenticacaoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void EnviaArquivoCompletedEventHandler(object sender, EnviaArquivoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void EnviaArquivoConverteCompletedEventHandler(object sender, EnviaArquivoConverteCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void EnviaArquivoConverteLZMACompletedEventHandler(object sender, EnviaArquivoConverteLZMACompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void EnviaArquivoConverteV2CompletedEventHandler(object sender, EnviaArquivoConverteV2CompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void EnviaArquivoV2CompletedEventHandler(object sender, EnviaArquivoV2CompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void ExecutaMetodoComunicaCompletedEventHandler(object sender, ExecutaMetodoComunicaCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void GetDestinatariosCompletedEventHandler(object sender, GetDestinatariosCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeArquivoCompressCompletedEventHandler(object sender, RecebeArquivoCompressCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeArquivoCompressLZMACompletedEventHandler(object sender, RecebeArquivoCompressLZMACompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeArquivoCompressV2CompletedEventHandler(object sender, RecebeArquivoCompressV2CompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeListaArquivoCompletedEventHandler(object sender, RecebeListaArquivoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeListaArquivoJSONCompletedEventHandler(object sender, RecebeListaArquivoJSONCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeListaArquivoJSON_V2CompletedEventHandler(object sender, RecebeListaArquivoJSON_V2CompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeListaArquivoJSONselecaoCompletedEventHandler(object sender, RecebeListaArquivoJSONselecaoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void RecebeListaArquivoSlineLabCompletedEventHandler(object sender, RecebeListaArquivoSlineLabCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void ValidaClienteDoUsuarioCompletedEventHandler(object sender, ValidaClienteDoUsuarioCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void ValidaUsuarioDoClienteCompletedEventHandler(object sender, ValidaUsuarioDoClienteCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void VerificaAtualizaVersaoCompletedEventHandler(object sender, VerificaAtualizaVersaoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    public delegate void VerificarVersaoCompletedEventHandler(object sender, VerificarVersaoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AtualizaUltimoAcessoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Reply values for AtualizaUltimoAcesso. The element type is object, so a string[] passed
        /// in is accepted through array covariance; writing a non-string into one of its slots
        /// would then throw ArrayTypeMismatchException.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Can only be built within this assembly. AtualizaUltimoAcessoCompletedEventHandler above
        /// is the delegate that carries it, with the sender as the first argument.
        /// </summary>
        internal AtualizaUltimoAcessoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Shares the caller's array rather than cloning it, so later element writes through
            // either reference are seen by both.
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AtualizaUltimoAcesso_V2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// For exception null and cancelled false, Error is null, Cancelled is false and
        /// RaiseExceptionIfNecessary returns normally. That is the only case in which the array
        /// should be read as a reply.
        /// </summary>
        internal AtualizaUltimoAcesso_V2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AtualizaUltimoRecbtoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Example: exception null and cancelled true give Cancelled true.
        /// RaiseExceptionIfNecessary then throws InvalidOperationException, which signals that the
        /// operation was cancelled and its values are not to be used.
        /// </summary>
        internal AtualizaUltimoRecbtoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AutenticacaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// No length is checked for these values, so a handler must not assume any count. With a
        /// zero-length array, index 0 throws IndexOutOfRangeException.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base arguments go up first, so Error, Cancelled and UserState are set before the
        /// body runs. They cannot change afterwards, because the base offers no setters for them.
        /// </summary>
        internal AutenticacaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnviaArquivoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Example: exception e with cancelled false stores e as Error. RaiseExceptionIfNecessary
        /// wraps it and throws TargetInvocationException whose InnerException is e.
        /// </summary>
        internal EnviaArquivoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnviaArquivoConverteCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// When an exception and cancelled true are both passed, Error wins.
        /// RaiseExceptionIfNecessary checks it before Cancelled, so the result is
        /// TargetInvocationException, not InvalidOperationException.
        /// </summary>
        internal EnviaArquivoConverteCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnviaArquivoConverteLZMACompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// userState returns unchanged through UserState. A handler of
        /// EnviaArquivoConverteLZMACompletedEventHandler that began several calls can match this
        /// completion to the call that passed the same token.
        /// </summary>
        internal EnviaArquivoConverteLZMACompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // A null results is stored as null, because no argument check runs here.
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnviaArquivoConverteV2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// DebuggerStepThrough on the class makes the debugger step over this constructor rather
        /// than into it.
        /// </summary>
        internal EnviaArquivoConverteV2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnviaArquivoV2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Within this class only the constructor writes the field, so it keeps referring to the
        /// array given at construction.
        /// </summary>
        private object[] results;
        
        internal EnviaArquivoV2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecutaMetodoComunicaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Every subscriber attached through ExecutaMetodoComunicaCompletedEventHandler to one
        /// event gets this same instance. Element changes made by one handler are therefore visible
        /// to the handlers invoked after it.
        /// </summary>
        private object[] results;
        
        internal ExecutaMetodoComunicaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDestinatariosCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Distinct from the localhost class of the same name. Passing an instance of that type to
        /// GetDestinatariosCompletedEventHandler here does not compile.
        /// </summary>
        internal GetDestinatariosCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeArquivoCompressCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Internal, like every constructor in this namespace. Code outside this assembly cannot
        /// build an instance and can only receive one through its handler.
        /// </summary>
        internal RecebeArquivoCompressCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeArquivoCompressLZMACompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The three values handed to the base are stored independently. The base does not reject
        /// combinations such as cancelled true with a non-null exception.
        /// </summary>
        internal RecebeArquivoCompressLZMACompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeArquivoCompressV2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The array can hold values of mixed types. Each slot has to be cast separately, and a
        /// wrong cast throws InvalidCastException.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// DesignerCategory("code") on the class makes designers open it as code instead of as a
        /// component design surface.
        /// </summary>
        internal RecebeArquivoCompressV2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeListaArquivoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Success example: exception null, cancelled false and userState t give Error null,
        /// Cancelled false and UserState t, and the base check throws nothing.
        /// </summary>
        internal RecebeListaArquivoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeListaArquivoJSONCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Matched by RecebeListaArquivoJSONCompletedEventHandler, whose second parameter has
        /// exactly this type. A handler written for the JSON_V2 or selecao arguments cannot be
        /// attached in its place.
        /// </summary>
        internal RecebeListaArquivoJSONCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeListaArquivoJSON_V2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Example: cancelled true with exception null makes Cancelled true and Error null.
        /// Whatever array is passed is still stored, so the flags, not the array's contents, decide
        /// whether a reply arrived.
        /// </summary>
        internal RecebeListaArquivoJSON_V2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeListaArquivoJSONselecaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The reference is kept, not copied. If the creator reuses the same array for another
        /// call, this object sees the new contents.
        /// </summary>
        internal RecebeListaArquivoJSONselecaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecebeListaArquivoSlineLabCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// An empty array is accepted as readily as a filled one. Readers must check Length before
        /// taking slot 0, or IndexOutOfRangeException follows.
        /// </summary>
        internal RecebeListaArquivoSlineLabCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidaClienteDoUsuarioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Private, so of this class only the base members Error, Cancelled and UserState are
        /// public. Anything wanting the reply values has to go through code inside this class.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// ValidaClienteDoUsuario and ValidaUsuarioDoCliente below have the same members but are
        /// separate types, each tied to its own handler delegate, so their handlers cannot be
        /// exchanged.
        /// </summary>
        internal ValidaClienteDoUsuarioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidaUsuarioDoClienteCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Example: exception e with cancelled true stores both. Error is e, Cancelled is true, and
        /// the base check throws TargetInvocationException wrapping e, because it tests Error
        /// first.
        /// </summary>
        internal ValidaUsuarioDoClienteCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerificaAtualizaVersaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// userState is the only value here the class itself never inspects. It is passed to the
        /// base and handed back as UserState to tell concurrent calls apart.
        /// </summary>
        internal VerificaAtualizaVersaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerificarVersaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The last argument type here. All 23 classes store their arrays the same way, so a change
        /// to how results are kept has to be made in each of them and, for consistency, in the
        /// same-named localhost classes.
        /// </summary>
        internal VerificarVersaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Assigned after the base has stored the outcome flags, so by the time a handler sees
            // the object, all four values are in place.
            this.results = results;
        }
    }
}
