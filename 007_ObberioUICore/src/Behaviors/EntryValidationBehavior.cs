/*
 * Runs validation on an Entry as it gains and loses focus. On leaving with changes for
 * PropertyName, a failed Execute() puts focus back, and _refocusing makes the Focused event this
 * raises skip its own check once. On any other focus, a failed Execute() drops focus again.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public class EntryValidationBehavior : BaseValidationBehavior<Entry>
    {
        public string PropertyName { get; set; }

        private bool _refocusing;

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.Focused += OnEntryFocused;
            bindable.Unfocused += OnEntryUnfocused;
            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.Focused -= OnEntryFocused;
            bindable.Unfocused -= OnEntryUnfocused;
            base.OnDetachingFrom(bindable);
        }

        private void OnEntryFocused(object sender, FocusEventArgs e)
        {
            if (_refocusing) { _refocusing = false; return; }
            bool stop = Execute() == false;
            if (stop == true) { ((Entry)sender).Unfocus(); }//cancel
        }

        private void OnEntryUnfocused(object sender, FocusEventArgs e)
        {
            // A null ViewModel makes this compare as not true, so nothing is checked.
            if (this.ViewModel?.GetHasChanges(PropertyName) == true)
            {
                if (!Execute())
                {
                    _refocusing = true;
                    ((Entry)sender).Focus();//focus again
                }
            }
        }
    }
}
