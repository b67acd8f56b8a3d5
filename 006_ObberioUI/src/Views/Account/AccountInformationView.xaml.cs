namespace Obberio.UI.Views.Account;

/// <summary>The linked account's information, opened from settings (007's AccountInformationViewModel).</summary>
public partial class AccountInformationView : BaseView
{
    public AccountInformationView()
    {
        InitializeComponent();
    }
}
