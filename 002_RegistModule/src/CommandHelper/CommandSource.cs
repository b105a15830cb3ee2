/*
 * Lets XAML attach an ICommandTrigger to any FrameworkElement through the attached property
 * Trigger. When a non-null trigger is assigned, the change callback passes it the element so the
 * trigger can hook itself up.
 */
using System.Windows;
using System.Windows.Markup;


namespace RegistModule.CommandHelper
{
    public static class CommandSource
    {
        public static readonly DependencyProperty TriggerProperty =
            DependencyProperty.RegisterAttached("Trigger",
            typeof(ICommandTrigger),
            typeof(CommandSource),
            new UIPropertyMetadata(null, TriggerPropertyChanged));

        public static ICommandTrigger GetTrigger(FrameworkElement source)
        {
            return (ICommandTrigger)source.GetValue(TriggerProperty);
        }
        public static void SetTrigger(FrameworkElement source, ICommandTrigger value)
        {
            source.SetValue(TriggerProperty, value);
        }

        /// <summary>
        /// Runs on each change of the value. A null value does nothing, and nothing is done with
        /// the old trigger. If d is not a FrameworkElement, Initialize receives null.
        /// </summary>
        private static void TriggerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;
            ICommandTrigger newTrigger = e.NewValue as ICommandTrigger;
            if (newTrigger != null)
            {
                newTrigger.Initialize(element);
            }
        }
    }
}
