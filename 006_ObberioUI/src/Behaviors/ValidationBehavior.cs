/*
 * Base for behaviors that show a bound view model's validation state on a MAUI element. Attaching
 * records the element and listens for its binding context changing. Each new context that
 * implements INotifyDataErrorInfo or INotifyPropertyChanged replaces the earlier subscription, and
 * both events lead to Validate. Validate passes the context, as IDataErrorInfo, and the stored
 * INotifyDataErrorInfo to the subclass's OnValidation. Detaching clears the element and removes
 * the handlers.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Behaviors
{
    /// <summary>
    /// The MAUI form of 007's ValidationBehavior, which stands on Xamarin.Forms.
    /// Revalidates whenever the binding context raises ErrorsChanged or PropertyChanged. Subclasses
    /// decide how to show the result.
    /// </summary>
    public abstract class ValidationBehavior<T> : Behavior<T> where T : BindableObject
    {
        /// <summary>
        /// Null before attach and after detach, which makes Validate return early.
        /// </summary>
        private T attachedElement;
        /// <summary>
        /// The last binding context that implemented INotifyDataErrorInfo. Validate does nothing
        /// while it is null, so a context that only implements IDataErrorInfo never reaches
        /// OnValidation.
        /// </summary>
        private INotifyDataErrorInfo notifyDataErrorInfo;
        private INotifyPropertyChanged notifyPropertyChanged;

        protected T AttachedElement
        {
            get => attachedElement;
            private set
            {
                if (Equals(attachedElement, value))
                    return;

                attachedElement = value;
                OnPropertyChanged();
            }
        }

        protected override void OnAttachedTo(T element)
        {
            AttachedElement = element;
            // No validation runs on attach. The first one waits for a binding context change
            // followed by an ErrorsChanged or PropertyChanged event, or for a subclass calling
            // Validate.
            element.BindingContextChanged += Element_BindingContextChanged;
            base.OnAttachedTo(element);
        }

        protected override void OnDetachingFrom(T element)
        {
            AttachedElement = null;
            // Removing the handlers stops the element and the old context from calling into this
            // behavior after it is detached.
            element.BindingContextChanged -= Element_BindingContextChanged;

            if (notifyDataErrorInfo != null)
            {
                notifyDataErrorInfo.ErrorsChanged -= NotifyDataErrorInfo_ErrorsChanged;
            }

            if (notifyPropertyChanged != null)
            {
                notifyPropertyChanged.PropertyChanged -= NotifyPropertyChanged_PropertyChanged;
            }

            base.OnDetachingFrom(element);
        }

        protected void Validate()
        {
            if (AttachedElement == null)
                return;

            // The context must pass both interface checks; a context with only one of them gets no
            // OnValidation call.
            if (!(AttachedElement.BindingContext is IDataErrorInfo errorInfo))
                return;

            if (notifyDataErrorInfo == null)
                return;

            OnValidation(errorInfo, notifyDataErrorInfo);
        }

        private void Element_BindingContextChanged(object sender, EventArgs e)
        {
            var bindableObject = (BindableObject)sender;

            if (notifyDataErrorInfo != sender)
            {
                if (bindableObject.BindingContext is INotifyDataErrorInfo notifier)
                {
                    if (notifyDataErrorInfo != null)
                    {
                        notifyDataErrorInfo.ErrorsChanged -= NotifyDataErrorInfo_ErrorsChanged;
                    }

                    // The old handler is removed before the new one is added, so the behavior
                    // listens to one context at a time.
                    notifyDataErrorInfo = notifier;
                    notifyDataErrorInfo.ErrorsChanged += NotifyDataErrorInfo_ErrorsChanged;
                }
            }

            if (notifyPropertyChanged != sender)
            {
                if (bindableObject.BindingContext is INotifyPropertyChanged notifier)
                {
                    if (notifyPropertyChanged != null)
                    {
                        notifyPropertyChanged.PropertyChanged -= NotifyPropertyChanged_PropertyChanged;
                    }

                    notifyPropertyChanged = notifier;
                    notifyPropertyChanged.PropertyChanged += NotifyPropertyChanged_PropertyChanged;
                }
            }
        }

        private void NotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e) => Validate();

        private void NotifyDataErrorInfo_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) => Validate();

        /// <summary>
        /// Called only with a non-null element, an IDataErrorInfo context and a stored
        /// INotifyDataErrorInfo.
        /// </summary>
        protected abstract void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo);
    }
}
