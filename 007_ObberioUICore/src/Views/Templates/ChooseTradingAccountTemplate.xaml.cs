
/*
 * Code-behind for a XAML view, compiled at build time, that extends BaseBottomButtonView and adds
 * no logic beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseTradingAccountTemplate : BaseBottomButtonView
    {
        public ChooseTradingAccountTemplate()
        {
            // Builds the controls declared in the paired XAML; without this call the view would
            // render none of them.
            InitializeComponent();
        }
    }
}
