/*
 * Keeps the attached button enabled only while the bound view model's INotifyDataErrorInfo reports
 * no errors.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public class ButtonValidationBehavior : ValidationBehavior<Button>
    {
        protected override void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo) => AttachedElement.IsEnabled = !notifyDataErrorInfo.HasErrors;
    }
}
