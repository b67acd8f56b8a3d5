/*
 * Backs a Xamarin.Forms resource dictionary whose entries come from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Styles
{
    public partial class StyleDictionary : ResourceDictionary
    {
        public StyleDictionary()
        {
            // Without this call, the XAML-defined resources are never loaded.
            InitializeComponent();
        }
    }
}
