/*
 * Code-behind for a BaseView whose XAML is compiled at build time.
 */
namespace Obberio.UI.Core.Views.Order
{
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CancelOrderView : BaseView {

        /// <summary>
        /// InitializeComponent builds the XAML-defined content when the view is constructed.
        /// </summary>
        public CancelOrderView() => this.InitializeComponent();
    }
}
