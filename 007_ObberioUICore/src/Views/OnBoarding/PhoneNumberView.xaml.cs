/*
 * Focuses the mobile number entry 100 ms after OnAppearing is called, using a timer that fires
 * once.
 */
#region

using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace Obberio.UI.Core.Views.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhoneNumberView : ContentView
    {
        public PhoneNumberView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Not an override, since ContentView has no OnAppearing, so something outside this view
        /// must call it.
        /// </summary>
        public void OnAppearing()
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(100), OnTimer);
        }

        bool OnTimer()
        {
            MobileNumberEntry.Focus();
            return false; // Don't repeat the timer
        }
    }
}
