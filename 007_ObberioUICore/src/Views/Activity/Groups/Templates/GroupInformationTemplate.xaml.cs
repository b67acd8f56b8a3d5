/*
 * Xamarin.Forms content view whose layout is loaded from its paired XAML by InitializeComponent.
 */
namespace Obberio.UI.Core.Views.Activity.Groups.Templates {
    public partial class GroupInformationTemplate : global::Xamarin.Forms.ContentView {
        
        public GroupInformationTemplate() {
            this.InitializeComponent();
        }
    }
}
