using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account
{
    /// <summary>
    /// Page to display the list of groups
    /// </summary>
    public partial class GroupListView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupListView"/> class.
        /// </summary>
        public GroupListView() => InitializeComponent();
    }
}
