/*
 * Shows the IDataErrorInfo error text for one named property in the attached label, and hides the
 * label when that text is empty or whitespace.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Behaviors;

public class LabelValidationBehavior : ValidationBehavior<Label>
{
    private string validationPropertyName;

    public string ValidationPropertyName
    {
        get => validationPropertyName;
        set
        {
            // Setting the same name again raises no change notification. The comparison is
            // ordinal, so a change of case alone still counts as a change.
            if (string.Equals(validationPropertyName, value, System.StringComparison.Ordinal))
            {
                return;
            }

            validationPropertyName = value;
            OnPropertyChanged();
        }
    }

    protected override void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo)
    {
        // With no property name set, the label is left untouched.
        if (string.IsNullOrWhiteSpace(ValidationPropertyName))
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(errorInfo[ValidationPropertyName]))
        {
            AttachedElement.Text = string.Empty;
            AttachedElement.IsVisible = false;

            return;
        }
        
        AttachedElement.Text = errorInfo[ValidationPropertyName];
        AttachedElement.IsVisible = true;
    }
}
