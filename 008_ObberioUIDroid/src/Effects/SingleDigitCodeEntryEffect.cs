/*
 * Connects a native Android text field to the shared SingleDigitCodeEntryEffect so focus can move
 * between digit boxes. Any text change that leaves text raises RaiseGotoNext, and pressing delete
 * on an already empty field raises RaiseGotoPrevious. Handlers are attached only when the element
 * carries the shared effect and its control is a FormsEditText, and OnDetached removes them again.
 */
using System;
using System.Linq;

using Android.Text;
using Android.Views;
using Android.Widget;

using Obberio.UI.Core.Effects;

using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(Obberio.UI.Droid.Effects.SingleDigitCodeEntryEffect), nameof(Obberio.UI.Droid.Effects.SingleDigitCodeEntryEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class SingleDigitCodeEntryEffect : PlatformEffect
    {
        /// <summary>
        /// The shared effect instance found on the element. The handlers raise its events with this
        /// element as the source.
        /// </summary>
        private Core.Effects.SingleDigitCodeEntryEffect entryEditingChangedEffect;

        protected override void OnAttached()
        {
            entryEditingChangedEffect = (Core.Effects.SingleDigitCodeEntryEffect)Element.Effects.FirstOrDefault(e => e is Core.Effects.SingleDigitCodeEntryEffect);

            if (entryEditingChangedEffect == null) { return; }

            if (Control == null) { return; }

            var editText = Control as FormsEditText;

            if (editText == null) { return; }

            editText.TextChanged += TextView_TextChanged;
            editText.KeyPress += TextView_KeyPress;
        }

        protected override void OnDetached()
        {
            if (Control == null) { return; }

            var editText = Control as FormsEditText;

            if (editText == null) { return; }

            editText.KeyPress -= TextView_KeyPress;
            editText.TextChanged -= TextView_TextChanged;
        }

        private void TextView_KeyPress(object sender, View.KeyEventArgs e)
        {
            var edittext = (FormsEditText)sender;
            // Only the key-down of delete counts, so one press raises at most one event. The text
            // is checked before this key is applied, so a delete that clears the last character
            // does not move back; only a further delete on the now-empty field does.
            if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Del)
            {
                if (string.IsNullOrEmpty(edittext.Text))
                {
                    entryEditingChangedEffect.RaiseGotoPrevious(Element);
                }
            }

            // Leaving Handled false lets the field still process the key itself.
            e.Handled = false;
        }

        /// <summary>
        /// Raises the expected callback on the entry when the text is changed
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void TextView_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the field does not advance focus; only a change that leaves non-empty text
            // does.
            if (string.IsNullOrEmpty(e.Text.ToString())) { return; }

            entryEditingChangedEffect.RaiseGotoNext(Element);
        }
    }
}
