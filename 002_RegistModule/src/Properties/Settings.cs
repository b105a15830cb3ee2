/*
 * Strongly typed user settings that store two column widths of the detail list, each defaulting to
 * 150. Default is one shared instance wrapped by ApplicationSettingsBase.Synchronized, so access
 * from several threads is serialized. Changes made through it are kept per user, and only once
 * Save is called.
 */
namespace RegistModule.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once per application domain and shared by every caller.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Width of the detail list's name column.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double DetailColumnW1 {
            get {
                // The indexer returns the stored value boxed, and this cast unboxes it as double.
                return ((double)(this["DetailColumnW1"]));
            }
            set {
                this["DetailColumnW1"] = value;
            }
        }
        
        /// <summary>Width of the detail list's parent column.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double DetailParentColumn {
            get {
                return ((double)(this["DetailParentColumn"]));
            }
            set {
                this["DetailParentColumn"] = value;
            }
        }
    }
}
