/*
 * Base for behaviors that hook onto one bindable object. Attach stores the object and then runs
 * the subclass's OnAttach, and Detach runs OnDetach and then clears the object. The generic form
 * rejects objects that are not of its type parameter.
 */
using System;

using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public abstract class BaseBehavior : BindableObject, IBehavior
    {
        BindableObject associatedObject;
        public virtual BindableObject AssociatedObject
        {
            get { return associatedObject; }
            // The setter is private so only Attach and Detach can change it. Setting an equal
            // value returns early and raises no property change.
            private set
            {
                if (object.Equals(associatedObject, value))
                {
                    return;
                }

                associatedObject = value;
                OnPropertyChanged(nameof(AssociatedObject));
            }
        }

        public virtual void Detach()
        {
            // OnDetach runs before the reference is cleared, so the subclass can still reach the
            // object to unhook from it.
            this.OnDetach();
            this.AssociatedObject = null;
        }

        public virtual void Attach(BindableObject dependencyObject)
        {
            this.AssociatedObject = dependencyObject;
            // The object is stored first, so OnAttach can already read AssociatedObject.
            this.OnAttach();
        }

        protected abstract void OnAttach();
        protected abstract void OnDetach();
    }

    public abstract class BaseBehavior<T> : BaseBehavior where T : BindableObject
    {
        public override void Attach(BindableObject dependencyObject)
        {
            // A null argument also fails this type test and throws.
            if (!(dependencyObject is T))
            {
                throw new InvalidOperationException(String.Format("This behavior can only be attached on '{0}' instances.", typeof(T)));
            }

            base.Attach(dependencyObject);
        }
    }
}
