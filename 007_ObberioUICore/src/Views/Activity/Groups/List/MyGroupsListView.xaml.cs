/*
 * Code-behind for a XAML view based on BaseView that loads its markup.
 */
using Obberio.UI.Core.Views;

namespace Obberio.UI.Core.Views.Activity.Groups.List
{
    public partial class MyGroupsListView : BaseView
    {
        public MyGroupsListView()
        {
            // Builds the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
