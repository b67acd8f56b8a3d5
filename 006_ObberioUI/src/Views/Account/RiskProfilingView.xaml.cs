namespace Obberio.UI.Views.Account;

/// <summary>The copier's risk form (007's RiskProfilingViewModel), shown by the broker login before a copier links and by discover for a user with no strategy account.</summary>
public partial class RiskProfilingView : BaseView
{
    public RiskProfilingView()
    {
        InitializeComponent();
    }
}
