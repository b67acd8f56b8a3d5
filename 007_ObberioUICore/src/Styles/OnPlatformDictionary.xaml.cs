using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Styles
{
    public partial class OnPlatformDictionary : ResourceDictionary
    {
        public OnPlatformDictionary()
        {
            // Loads the XAML; its BackgroundColor and ParagraphColor lookups depend on
            // ColorDictionary.xaml.
            InitializeComponent();
        }
    }
}
