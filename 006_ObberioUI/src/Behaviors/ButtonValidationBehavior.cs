/*
 * Enables the attached button only while the validated object reports no errors through
 * INotifyDataErrorInfo.
 */
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Behaviors;

public class ButtonValidationBehavior : ValidationBehavior<Button>
{
    protected override void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo)
    {
        AttachedElement.IsEnabled = !notifyDataErrorInfo.HasErrors;
    }
}
