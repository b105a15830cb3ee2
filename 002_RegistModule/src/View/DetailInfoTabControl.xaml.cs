/*
 * A tab control that registers itself as the View of whatever DetailTabListViewModel becomes its
 * DataContext, so the view model can ask it to redraw.
 */
using System.Windows.Controls;
using RegistModule.ViewModel;

namespace RegistModule.View
{
    /// <summary>
    /// The detail tabs, one per group (DataContext: DetailTabListViewModel).
    /// </summary>
    public partial class DetailInfoTabControl : UserControl, IView
    {
        public DetailInfoTabControl()
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                DetailTabListViewModel tabs = DataContext as DetailTabListViewModel;
                // Other DataContext types, or null, are ignored.
                if (tabs != null)
                    tabs.View = this;
            };
        }

        public void Refresh()
        {
            // Re-reads the item source, so changes that raised no notification still show.
            detailTabs.Items.Refresh();
        }
    }
}
