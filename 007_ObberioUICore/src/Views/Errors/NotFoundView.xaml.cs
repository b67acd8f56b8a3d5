/*
 * Not-found error view whose back handler removes the current page from the navigation stack.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Errors
{
    public partial class NotFoundView : ContentView
    {
        public NotFoundView()
        {
            InitializeComponent();
        }

        public void Back_Clicked(object sender, EventArgs args)
        {
            // Passing true animates the page transition.
            Navigation.PopAsync(true);
        }
    }
}
