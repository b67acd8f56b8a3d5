using System.Linq;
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
            // Code reads these by key as plain values (Resources["RobotoRegularFontStyle"] as string),
            // so each entry holds the running platform's value rather than the OnPlatform itself.
            foreach (var key in Keys.ToList())
            {
                var type = this[key].GetType();
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(OnPlatform<>))
                {
                    this[key] = type.GetMethod("op_Implicit").Invoke(null, new[] { this[key] });
                }
            }
        }
    }
}
