using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    /// <summary>
    /// A view that lists either the signals or the copiers of a trader's profile,
    /// with pull to refresh, an empty placeholder, a general error view and a
    /// busy indicator.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignalsOrCopiersView : BaseView
    {
        /// <summary>
        /// Normal xaml constructor
        /// </summary>
        public SignalsOrCopiersView()
        {
            // Builds the list, placeholder, error view and indicator from the compiled XAML; the
            // title follows IsSignals once a BindingContext provides it.
            InitializeComponent();
        }
    }
}
