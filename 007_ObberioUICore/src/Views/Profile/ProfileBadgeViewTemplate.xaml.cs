/*
 * Code-behind for a Grid-based view whose content is declared in its XAML; construction only loads
 * that markup.
 */
using Obberio.Domain.Core.Entities;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    public partial class ProfileBadgeViewTemplate : Grid
    {
        #region Constructor

        public ProfileBadgeViewTemplate()
        {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }

        #endregion

    }
}
