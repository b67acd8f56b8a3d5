
namespace Obberio.UI.Views.Account
{
    public partial class AccountView : BaseView
    {
        /// <summary>
        /// Layout comes from AccountView.xaml.
        /// </summary>
        public AccountView()
        {
            // Builds the markup layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
