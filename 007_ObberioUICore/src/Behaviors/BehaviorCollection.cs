/*
 * Observable list of behaviors; Interaction uses its change notices to attach and detach items.
 */
using System.Collections.ObjectModel;

namespace Obberio.UI.Core.Behaviors
{
    public class BehaviorCollection : ObservableCollection<IBehavior>
    {
    }
}
