/*
 * Gives the account view's partial class typed access to its binding context as an
 * AccountViewModel.
 */
using Obberio.UI.Controls;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Inputs;
using Syncfusion.Maui.Popup;
using System.ComponentModel;

namespace Obberio.UI.Views.Account;

public partial class AccountView : BaseView
{
    /// <summary>
    /// Casts on each read: null while BindingContext is unset, and throws if another type is bound.
    /// </summary>
    public AccountViewModel ViewModel
    {
       get => (AccountViewModel)BindingContext;
    }
   
    public event PropertyChangedEventHandler PropertyChanged;

    
    
}
