/*
 * Code-behind for a Xamarin.Forms list cell whose layout is defined in XAML.
 */
namespace Obberio.UI.Core.Views.Discover.Templates
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class SearchResultGroupViewCellTemplate : ViewCell
    {
        /// <summary>
        /// Builds the cell's elements from the paired XAML markup.
        /// </summary>
        public SearchResultGroupViewCellTemplate() => this.InitializeComponent();
    }
}
