/*
 * Xamarin.Forms page built from compiled XAML whose card frame fades to full opacity whenever the
 * page appears.
 */
using System;
using FluentValidation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Controls;

namespace Obberio.UI.Core.Views.Account.Payment
{
    [UpdatePaymentDetailsCloseTarget]
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SubscriptionsView : ContentPage
    {
        public SubscriptionsView()
        {
            // Loads the XAML and assigns named elements such as CardFrame, which OnAppearing
            // needs.
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Animates CardFrame's opacity to 1.0 over 300 milliseconds.
            await CardFrame.FadeTo(1.0, 300);
        }
	}
}
