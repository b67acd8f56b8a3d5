/*
 * Content view whose back button returns to the previous page.
 */
namespace Obberio.UI.Views.Errors;

public partial class NotFoundView : ContentView
{
    public NotFoundView()
    {
        InitializeComponent();
    }

    public void Back_Clicked(object sender, EventArgs args)
    {
        // Removes the top page from this view's navigation stack.
        this.Navigation.PopAsync();
    }
}
