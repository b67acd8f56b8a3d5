/*
 * Builds the account screen from its XAML markup, then ties the view's BaseViewModelProperty to
 * the "AccountViewModel" path of its binding context.
 */
#region

using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using Obberio.Domain.Entities.App;
using Obberio.Domain.Entities.Connection;
using Obberio.Domain.Interfaces.Business.Login;
using Obberio.Domain.Interfaces.Persistence;
using Obberio.Domain.Utilities;
using Obberio.UI.Converters;
using Obberio.UI.Services.Database;
using Obberio.UI.Views.Popup;
using Obberio.UI.Views.PopUp;
using System.Timers;
using Unity;
using CommunityToolkit.Maui.Core.Primitives;
using Obberio.Domain.Entities.Terminal;
using Obberio.UI.Views.Popup.PopupForms;
using CommunityToolkit.Maui.Views;
using Obberio.Domain.Interfaces.Business.Frontoffice;
using static Microsoft.Maui.Controls.Application;
using Preferences = Microsoft.Maui.Storage.Preferences;

#endregion

namespace Obberio.UI.Views.Account;

public partial class AccountView : BaseView
{
    /// <summary>
    ///     Binding visual elements
    /// </summary>
    public AccountView()
    {
        // Creates the controls declared in the XAML partial of this class, so they exist before
        // anything else in the constructor runs.
        InitializeComponent();
        // No source is given, so the path resolves against the view's BindingContext. Until that
        // context has an AccountViewModel property, the bound property keeps its default value.
        SetBinding(BaseViewModelProperty, "AccountViewModel");
    }
}
