/*
 * A SearchBar whose NotifyCancelled method raises Cancelled, passing itself and empty arguments;
 * with no handlers attached, the call does nothing.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class SearchBarWithCancel : SearchBar
    {
        public event EventHandler Cancelled;

        public SearchBarWithCancel(): base()
        { }

        public void NotifyCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }
    }
}
