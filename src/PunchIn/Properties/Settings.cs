/*
 * Exposes the user's saved choices and the program's connection string as typed properties over
 * one shared store. Each property reads or writes the base indexer under its own name and casts
 * the result to its declared type. When nothing is saved, the attribute's default is used. The
 * Default instance is a synchronized wrapper, and a handler hooked up in the constructor runs
 * before every Save so that each value is written out explicitly.
 */
namespace PunchIn.Properties {
    
    
    /// <summary>
    /// The program's settings: the user-scoped ones are saved per user (start-up flag, skin, last
    /// employee, the online account and the server), the connection string comes from app.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps it so that reads, writes
        /// and saves from different threads go through one lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Hooking SettingsSaving here means every instance built by this constructor, Default
        /// included, marks its values before each Save.
        /// </summary>
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Mono's settings provider writes a setting that holds its default value, or that was not
        /// read since the start, as an empty value, so the next start reads "" instead of the
        /// default: every setting is marked as set to its value before the save.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Reading PropertyValue returns the loaded or default value. Assigning it back flags
            // the entry as changed and no longer the default, so the provider writes the real
            // value. A setting with no default, such as frmmain_usernamedropdown, may be
            // reassigned null.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LaunchOnFirstTimeStartup {
            get {
                return ((bool)(this["LaunchOnFirstTimeStartup"]));
            }
            set {
                this["LaunchOnFirstTimeStartup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DevExpress Style")]
        public string frmmain_theme {
            get {
                return ((string)(this["frmmain_theme"]));
            }
            set {
                this["frmmain_theme"] = value;
            }
        }
        
        /// <summary>
        /// Has no default and is stored in binary form, so it reads null until set, and callers get
        /// a plain object that they must cast themselves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Binary)]
        public object frmmain_usernamedropdown {
            get {
                return ((object)(this["frmmain_usernamedropdown"]));
            }
            set {
                this["frmmain_usernamedropdown"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveAccountInformation {
            get {
                return ((bool)(this["SaveAccountInformation"]));
            }
            set {
                this["SaveAccountInformation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AccountUsername {
            get {
                return ((string)(this["AccountUsername"]));
            }
            set {
                this["AccountUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AccountPassword {
            get {
                return ((string)(this["AccountPassword"]));
            }
            set {
                this["AccountPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ServerName {
            get {
                return ((string)(this["ServerName"]));
            }
            set {
                this["ServerName"] = value;
            }
        }
        
        /// <summary>
        /// Kept as a string, matching the string Port parameter that Gl.SqlConnectionString takes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("51433")]
        public string ServerPort {
            get {
                return ((string)(this["ServerPort"]));
            }
            set {
                this["ServerPort"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped with no setter, so it cannot be changed or saved per user. As a
        /// connection-string setting it is looked up in app.config's connection strings. Its
        /// default names the same database, user and password that Gl seeds under DB.DATABASE,
        /// DB.USER and DB.PWD.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,51433;Initial Catalog=punchin;User ID=sa;Password=punchin")]
        public string ProgramConnectionString {
            get {
                return ((string)(this["ProgramConnectionString"]));
            }
        }
    }
}
