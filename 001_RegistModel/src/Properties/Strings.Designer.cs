namespace RegistModel.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RegistModel.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DefParentModuleName {
            get {
                return ResourceManager.GetString("DefParentModuleName", resourceCulture);
            }
        }
        
        internal static string DefRemoteModuleName {
            get {
                return ResourceManager.GetString("DefRemoteModuleName", resourceCulture);
            }
        }
        
        internal static string Input_Name_Mes {
            get {
                return ResourceManager.GetString("Input_Name_Mes", resourceCulture);
            }
        }
        
        internal static string Regist_Error_Name {
            get {
                return ResourceManager.GetString("Regist_Error_Name", resourceCulture);
            }
        }
        
        internal static string Regist_Length_Error {
            get {
                return ResourceManager.GetString("Regist_Length_Error", resourceCulture);
            }
        }
        
        internal static string RemoteInfo_Error_Name {
            get {
                return ResourceManager.GetString("RemoteInfo_Error_Name", resourceCulture);
            }
        }
        
        internal static string RemoteInfo_Error_SystemName {
            get {
                return ResourceManager.GetString("RemoteInfo_Error_SystemName", resourceCulture);
            }
        }
        
        internal static string XmlSystemDir {
            get {
                return ResourceManager.GetString("XmlSystemDir", resourceCulture);
            }
        }
    }
}
