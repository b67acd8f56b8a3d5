/*
 * Routing effect for single-digit code entries that exposes GotoNext and GotoPrevious events,
 * raised through the two Raise methods.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Effects
{
    public class SingleDigitCodeEntryEffect : RoutingEffect
    {
        public event EventHandler GotoNext;
        public event EventHandler GotoPrevious;

        public SingleDigitCodeEntryEffect() : base("ObberioExchange.SingleDigitCodeEntryEffect")
        {
        }

        /// <summary>
        /// The element is passed as sender, so one handler can tell which entry asked to move; with
        /// no subscribers, nothing happens.
        /// </summary>
        public void RaiseGotoNext(Element element)
        {
            GotoNext?.Invoke(element, EventArgs.Empty);
        }

        public void RaiseGotoPrevious(Element element)
        {
            GotoPrevious?.Invoke(element, EventArgs.Empty);
        }
    }
}
