namespace ComunicaCoreSQLite.Properties {
    
    
    /// <summary>
    /// Application-scoped URLs of the web service proxies. Each exe's .config can override them in
    /// applicationSettings/ComunicaCoreSQLite.Properties.Settings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.filehub.example/ServicoComunicaArquivo.asmx")]
        public string ComunicaCore_homolog_ServicoComunicaArquivo {
            get {
                return ((string)(this["ComunicaCore_homolog_ServicoComunicaArquivo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/ServicoComunicaArquivo.asmx")]
        public string ComunicaCore_localhost_ServicoComunicaArquivo {
            get {
                return ((string)(this["ComunicaCore_localhost_ServicoComunicaArquivo"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.exam-results.example/ServicoComunicaArquivo.asmx")]
        public string ComunicaCore_resultados_SolicitacaoExames {
            get {
                return ((string)(this["ComunicaCore_resultados_SolicitacaoExames"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.arquivos.example/ServicoComunicaArquivo.asmx")]
        public string ComunicaCore_servidorsline_ServicoComunicaArquivo {
            get {
                return ((string)(this["ComunicaCore_servidorsline_ServicoComunicaArquivo"]));
            }
        }
    }
}
