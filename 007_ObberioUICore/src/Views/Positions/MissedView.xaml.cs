/*
 * Xamarin.Forms view deriving from BaseView; its XAML is compiled at build time and loaded on
 * construction.
 */
using Obberio.UI.Core.Views.Base;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class MissedView : BaseView
    {
        public MissedView()
        {
            // Builds the XAML-declared elements; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
