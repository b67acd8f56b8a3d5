/*
 * Validates an entry on every text change and shows the view model's error message for one named
 * property in a small red label. The label is created once per behavior. It is added to, or
 * removed from, the children of the parent layout found by VisualTreeHelper as the error appears
 * or clears. Nothing is shown until PropertyName is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obberio.UI.Core.Views;
using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public class EntryValidationBehavior : ValidationBehavior<Entry>
    {
        private string propertyName;

        private readonly Label errorLabel;

        public string PropertyName
        {
            get => propertyName;
            set
            {
                if (string.Equals(propertyName, value, StringComparison.Ordinal))
                    return;

                propertyName = value;
                OnPropertyChanged();
            }
        }

        public EntryValidationBehavior()
        {
            errorLabel = new Label
            {
                TextColor = Color.Red,
                FontSize = 10,
                VerticalOptions = LayoutOptions.Center,
            };
        }

        protected override void OnAttachedTo(Entry element)
        {
            element.TextChanged += OnTextChanged;
            base.OnAttachedTo(element);
        }

        protected override void OnDetachingFrom(Entry element)
        {
            element.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(element);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignores text changes raised by any element other than the one currently attached.
            if (sender != AttachedElement)
                return;

            Validate();
        }

        protected override void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo)
        {
            if (string.IsNullOrEmpty(PropertyName))
                return;

            // The label shows only when errors exist and the IDataErrorInfo indexer returns a
            // non-empty message for this property. For example, an error on another property alone
            // clears the label.
            if (notifyDataErrorInfo.HasErrors && !string.IsNullOrEmpty(errorInfo[PropertyName]))
            {
                errorLabel.Text = errorInfo[PropertyName];

                // The Contains check stops repeated validations from adding the same label to the
                // layout twice.
                if (GetParentChildren().Contains(errorLabel))
                    return;

                GetParentChildren().Add(errorLabel);
            }
            else
            {
                errorLabel.Text = string.Empty;

                if (!GetParentChildren().Contains(errorLabel))
                    return;

                GetParentChildren().Remove(errorLabel);
            }
        }

        private IList<View> GetParentChildren() => VisualTreeHelper.GetParent<Layout<View>>(AttachedElement).Children;
    }
}
