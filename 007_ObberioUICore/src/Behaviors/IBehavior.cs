/*
 * Contract for a behavior that is attached to one bindable object and later detached.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public interface IBehavior
    {
        BindableObject AssociatedObject { get; }

        void Attach(BindableObject associatedObject);
        void Detach();
    }
}
