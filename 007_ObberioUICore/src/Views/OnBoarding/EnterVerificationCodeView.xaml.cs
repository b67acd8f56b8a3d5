/*
 * Steps keyboard focus through six digit fields of a verification code: a one-shot timer focuses
 * the first field, and the next and previous handlers move focus forward or back by one field.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
	public partial class EnterVerificationCodeView : ContentView
    {
		public EnterVerificationCodeView()
        {
            InitializeComponent();
		}

		/// <summary>
		/// Callers must invoke this themselves; it only schedules focusing the first field 100 ms
		/// later.
		/// </summary>
		public void OnAppearing()
		{
				Device.StartTimer(TimeSpan.FromMilliseconds(100), OnTimer);
		}

		bool OnTimer()
		{
				DigitOne.Focus();
				// Returning false stops the timer, so it fires once.
				return false;
		}

		private void Digit_GotoNext(object sender, EventArgs e)
		{
			if (sender == DigitOne)
			{
				DigitTwo.Focus();
			}
			else if( sender == DigitTwo)
			{
				DigitThree.Focus();
			}
			else if (sender == DigitThree)
			{
				DigitFour.Focus();
			}
			else if (sender == DigitFour)
			{
				DigitFive.Focus();
			}
			else if (sender == DigitFive)
			{
				DigitSix.Focus();
			}
			else if (sender == DigitSix)
			{
				// The sixth field has no successor, so focus is released instead.
				DigitSix.Unfocus();
			}
		}

		private void Digit_GotoPrevious(object sender, EventArgs e)
		{
			// DigitOne has no predecessor, so a sender of DigitOne, or any other sender, changes
			// nothing.
			if (sender == DigitTwo)
			{
				DigitOne.Focus();
			}
			else if (sender == DigitThree)
			{
				DigitTwo.Focus();
			}
			else if (sender == DigitFour)
			{
				DigitThree.Focus();
			}
			else if (sender == DigitFive)
			{
				DigitFour.Focus();
			}
			else if (sender == DigitSix)
			{
				DigitFive.Focus();
			}
		}

	}
}
