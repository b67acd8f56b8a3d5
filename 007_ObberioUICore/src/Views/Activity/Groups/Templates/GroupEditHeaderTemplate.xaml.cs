/*
 * Header view code-behind whose two handlers each move keyboard focus into one entry field, the
 * name entry or the description entry.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Templates
{
    public partial class GroupEditHeaderTemplate : ContentView
    {
        public GroupEditHeaderTemplate()
        {
            // Builds the XAML-defined elements, so NameEntry and DescriptionEntry exist before
            // either handler uses them.
            InitializeComponent();
        }

        private void DescriptionOnFocus(object sender, EventArgs eventArgs)
        {
            DescriptionEntry.Focus();
        }

        private void NameOnFocus(object sender, EventArgs eventArgs)
        {
            NameEntry.Focus();
        }
    }
}
