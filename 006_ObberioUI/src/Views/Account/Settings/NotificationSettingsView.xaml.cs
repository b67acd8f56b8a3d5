/*
 * MAUI code-behind for a BaseView page; all its layout comes from the paired XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Obberio.UI.Views.Account.Settings
{
    public partial class NotificationSettingsView : BaseView
    {
        #region Constructor

        public NotificationSettingsView()
        {
            // Builds the controls declared in XAML; named elements stay unset until this call
            // runs.
            InitializeComponent();
        }
        #endregion
    }
}
