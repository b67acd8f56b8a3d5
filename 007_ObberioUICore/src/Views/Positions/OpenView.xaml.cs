/*
 * Code-behind for a Xamarin.Forms view that derives from BaseView and compiles its XAML at build
 * time.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpenView : BaseView
    {
        public OpenView()
        {            
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
