/*
 * Enables the attached view's bottom button only while the bound view model reports no validation
 * errors.
 */
using System.ComponentModel;
using Obberio.UI.Core.Views;

namespace Obberio.UI.Core.Behaviors
{
    public class BaseBottomButtonViewValidationBehavior : ValidationBehavior<BaseBottomButtonView>
    {
        protected override void OnValidation(IDataErrorInfo errorInfo, INotifyDataErrorInfo notifyDataErrorInfo) => AttachedElement.BottomButtonIsEnabled = !notifyDataErrorInfo.HasErrors;
    }
}
