namespace RegistModule.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Strings() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RegistModule.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DefAddParent { get { return ResourceManager.GetString("DefAddParent", resourceCulture); } }
        internal static string DefChangeRegistName { get { return ResourceManager.GetString("DefChangeRegistName", resourceCulture); } }
        internal static string DefComMutex { get { return ResourceManager.GetString("DefComMutex", resourceCulture); } }
        internal static string DefDeleteGroup { get { return ResourceManager.GetString("DefDeleteGroup", resourceCulture); } }
        internal static string DefDeleteParent { get { return ResourceManager.GetString("DefDeleteParent", resourceCulture); } }
        internal static string DefGroupName { get { return ResourceManager.GetString("DefGroupName", resourceCulture); } }
        internal static string DefParentModuleName { get { return ResourceManager.GetString("DefParentModuleName", resourceCulture); } }
        internal static string DefRemoteModuleName { get { return ResourceManager.GetString("DefRemoteModuleName", resourceCulture); } }
        internal static string DefRepeaterModuleName { get { return ResourceManager.GetString("DefRepeaterModuleName", resourceCulture); } }
    }
}
