/*
 * Exposes the colors defined in its paired XAML as a shared resource dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Styles
{
    public partial class ColorDictionary : ResourceDictionary
    {
        public ColorDictionary ()
        {
            InitializeComponent();
        }
    }
}
