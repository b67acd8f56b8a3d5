/*
 * Trigger action that focuses or unfocuses the input view it fires on, depending on Focused. On
 * Android the call is delayed by a 50 ms one-shot timer; elsewhere it runs at once.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class FocusTriggerAction : TriggerAction<InputView>
    {
        private const int delayInMillseconds = 50;

        public bool Focused { get; set; }

        protected override void Invoke(InputView sender)
        {
            if (Focused)
            {
                // The timer callback returns false, so the timer fires once and then stops.
                if(Device.RuntimePlatform == "Android")
                    Device.StartTimer(System.TimeSpan.FromMilliseconds(delayInMillseconds), () => { sender.Focus(); return false; });
                else
                    sender.Focus();
            }
            else
            {
                if (Device.RuntimePlatform == "Android")
                    Device.StartTimer(System.TimeSpan.FromMilliseconds(delayInMillseconds), () => { sender.Unfocus(); return false; });
                else
                    sender.Unfocus();
            }
        }
    }
}
