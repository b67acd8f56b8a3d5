using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Positions
{
    /// <summary>
    /// The page of ClosedViewModel (the positions screen's third tab, and the profile's closed trades).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClosedView : BaseView
    {
        public ClosedView()
        {
            InitializeComponent();
        }
    }
}
