/*
 * Provides the attached Behaviors property. Assigning a collection to an object attaches every
 * behavior already in it, then attaches or detaches items as they are later added or removed. When
 * the target is an Element, its binding context is also copied to each behavior that is bindable.
 */
using System.Collections.Specialized;

using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public class Interaction
    {
        public static readonly BindableProperty BehaviorsProperty =
            BindableProperty.CreateAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), default(BehaviorCollection), propertyChanged: OnBehaviorsChanged);

        private static void OnBehaviorsChanged(BindableObject target, object oldvalue, object newvalue)
        {
            var behaviors = (BehaviorCollection)newvalue;

            // Assigning a null collection does nothing further.
            if (behaviors == null)
            {
                return;
            }

            var element = target as Element;
            if (element != null)
            {
                // On every binding context change of the target, its BindingContext is copied into
                // each behavior that derives from BindableObject. This lets those behaviors' own
                // bindings resolve against the same data; other behaviors are skipped.
                element.BindingContextChanged += (s, e) =>
                {
                    foreach (var item in GetBehaviors(target))
                    {
                        var behavior = item as BindableObject;
                        if (behavior != null)
                        {
                            behavior.BindingContext = target.BindingContext;
                        }
                    }
                };
            }

            // Only Add and Remove are acted on. Added items are attached to the target and removed
            // items are detached.
            behaviors.CollectionChanged += (sender, args) =>
            {
                if (args.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in args.NewItems)
                    {
                        ((IBehavior)item).Attach(target);
                    }
                }

                if (args.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in args.OldItems)
                    {
                        ((IBehavior)item).Detach();
                    }
                }
            };

            // Behaviors present when the collection is assigned are attached here, because the
            // CollectionChanged handler only sees later changes.
            foreach (var behavior in behaviors)
            {
                behavior.Attach(target);
            }

            SetBehaviors(target, behaviors);

        }

        public static BehaviorCollection GetBehaviors(BindableObject target)
        {
            return (BehaviorCollection)target.GetValue(BehaviorsProperty);
        }

        public static void SetBehaviors(BindableObject target, BehaviorCollection value)
        {
            target.SetValue(BehaviorsProperty, value);
        }
    }

}
