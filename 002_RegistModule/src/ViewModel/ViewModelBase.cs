/*
 * A base that raises INotifyPropertyChanged for WPF bindings, and a tree-node view model built on
 * it that holds its parent, children and expanded state.
 */
using System.ComponentModel;

namespace RegistModule.ViewModel
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first means an unsubscribe between the null check and the call
            // cannot turn it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Node of the route tree.
    /// </summary>
    public class TreeViewItemViewModel : ViewModelBase
    {
        private bool _isExpanded;

        protected TreeViewItemViewModel(TreeViewItemViewModel parent, bool lazyLoadChildren)
        {
            Parent = parent;
            Children = new System.Collections.ObjectModel.ObservableCollection<TreeViewItemViewModel>();
        }

        public System.Collections.ObjectModel.ObservableCollection<TreeViewItemViewModel> Children { get; private set; }

        public TreeViewItemViewModel Parent { get; private set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same value again
                // never notifies bindings.
                if (value == _isExpanded)
                    return;
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }
    }
}
