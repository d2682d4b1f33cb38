namespace DataAccessLayer {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class DALSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static DALSettings defaultInstance = ((DALSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DALSettings())));
        
        public static DALSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.153.64.3")]
        public string StrategyContractsDBServer {
            get {
                return ((string)(this["StrategyContractsDBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.153.64.3")]
        public string MarketContractsDBServer {
            get {
                return ((string)(this["MarketContractsDBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.153.64.3")]
        public string SecuritiesDBServer {
            get {
                return ((string)(this["SecuritiesDBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.153.64.3")]
        public string FundamentalDBServer {
            get {
                return ((string)(this["FundamentalDBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.153.64.3")]
        public string StrategyAllocationDBServer {
            get {
                return ((string)(this["StrategyAllocationDBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSSQL")]
        public string StrategyContractsDBType {
            get {
                return ((string)(this["StrategyContractsDBType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MYSQL")]
        public string MarketContractsDBType {
            get {
                return ((string)(this["MarketContractsDBType"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSSQL")]
        public string SecuritiesDBType {
            get {
                return ((string)(this["SecuritiesDBType"]));
            }
            set {
                this["SecuritiesDBType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSSQL")]
        public string FundamentalDBType {
            get {
                return ((string)(this["FundamentalDBType"]));
            }
            set {
                this["FundamentalDBType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSSQL")]
        public string StrategyAllocationDBType {
            get {
                return ((string)(this["StrategyAllocationDBType"]));
            }
            set {
                this["StrategyAllocationDBType"] = value;
            }
        }
    }
}
