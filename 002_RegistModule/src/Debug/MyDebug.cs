using System.ComponentModel;
using System.Windows;

namespace RegistModule.Debug
{
    public static class MyDebug
    {
        /// <summary>True while a designer shows the control, not the running program.</summary>
        public static bool IsInDesignMode()
        {
            return DesignerProperties.GetIsInDesignMode(new DependencyObject());
        }
    }
}
