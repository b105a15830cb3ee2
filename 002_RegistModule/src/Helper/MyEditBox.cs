using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RegistModule.ViewModel;

namespace RegistModule.Helper
{
    /// <summary>
    /// Shows a unit's name; DispFromMenu turns it into a text box where the name is edited in place.
    /// Enter or leaving the box renames the unit, Escape keeps the old name.
    /// </summary>
    public class MyEditBox : ContentControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(MyEditBox),
                                        new PropertyMetadata(null, (d, e) => ((MyEditBox)d).ShowText()));

        private readonly TextBlock _textBlock = new TextBlock();
        private readonly TextBox _textBox = new TextBox();

        public MyEditBox()
        {
            Content = _textBlock;
            _textBox.KeyDown += (sender, e) =>
            {
                if (e.Key == Key.Enter) Commit();
                else if (e.Key == Key.Escape) ShowText();
            };
            _textBox.LostFocus += (sender, e) => Commit();
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public void DispFromMenu()
        {
            _textBox.Text = Text;
            Content = _textBox;
            _textBox.Focus();
            _textBox.SelectAll();
        }

        private void Commit()
        {
            if (Content != _textBox)
                return;
            RegistRemoteViewModel unit = DataContext as RegistRemoteViewModel;
            if (unit != null)
                unit.Rename(_textBox.Text);
            ShowText();
        }

        private void ShowText()
        {
            _textBlock.Text = Text;
            Content = _textBlock;
        }
    }

    /// <summary>
    /// Radio button whose IsChecked binding stays in place when another button of its group is
    /// checked (a plain RadioButton replaces the binding by a local value).
    /// </summary>
    public class RadioButtonExtended : RadioButton
    {
        public static readonly DependencyProperty IsCheckedRealProperty =
            DependencyProperty.Register("IsCheckedReal", typeof(bool), typeof(RadioButtonExtended),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                      (d, e) => ((RadioButtonExtended)d).IsChecked = (bool)e.NewValue));

        public RadioButtonExtended()
        {
            Checked += (sender, e) => IsCheckedReal = true;
            Unchecked += (sender, e) => IsCheckedReal = false;
        }

        public bool IsCheckedReal
        {
            get { return (bool)GetValue(IsCheckedRealProperty); }
            set { SetValue(IsCheckedRealProperty, value); }
        }
    }
}
