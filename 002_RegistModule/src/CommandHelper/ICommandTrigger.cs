using System.Windows;

namespace RegistModule.CommandHelper
{
    /// <summary>
    /// Attached through CommandSource.Trigger: wires an element's event to a command.
    /// </summary>
    public interface ICommandTrigger
    {
        void Initialize(FrameworkElement source);
    }
}
