namespace EVBERA.VaultPublisherConfiguration.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size PublishCommonConfigFormSize {
            get {
                return ((global::System.Drawing.Size)(this["PublishCommonConfigFormSize"]));
            }
            set {
                this["PublishCommonConfigFormSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point PublishCommonConfigFormPossition {
            get {
                return ((global::System.Drawing.Point)(this["PublishCommonConfigFormPossition"]));
            }
            set {
                this["PublishCommonConfigFormPossition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size SettingFormSize {
            get {
                return ((global::System.Drawing.Size)(this["SettingFormSize"]));
            }
            set {
                this["SettingFormSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SettingFormPossition {
            get {
                return ((global::System.Drawing.Point)(this["SettingFormPossition"]));
            }
            set {
                this["SettingFormPossition"] = value;
            }
        }
    }
}
