/*
 * Drives the broker login form in steps that must run in order. Init loads the broker list and may
 * pick the only broker, BrokerCommand then fetches that broker's servers and sign-up address, and
 * LoginCommand uses the chosen server, Username and Password to find the account and link it
 * according to LinkedType. The broker list arrives through a subscription that is kept until the
 * view disappears. Both error interfaces forward to a ValidationTemplate.
 */
using System.Collections;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.UI.Bootstrapper;
using Obberio.UI.Commands;
using Obberio.UI.Core;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Onboarding.Broker;

/// <summary>
/// Missing in 006, written from BrokerLoginView, its validator and its callers (NavigateToExecutionLinkCommand and
/// NavigateToExecutionSignUpCommand, Init(bool)): the broker and its server, the broker login, copy trades or provide
/// signals and the consent; the broker checks the login (ILinkableExecutionAccountsQueryFactory), then
/// CreateCopierCommand or CreateStrategyCommand links the account, which rebuilds the container and shows the root page.
/// </summary>
public class BrokerLoginViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
{
    private readonly IBrokerQuery brokerQuery;
    private readonly ILinkableExecutionAccountsQueryFactory linkableExecutionAccountsQueryFactory;
    private readonly CreateCopierCommand createCopierCommand;
    private readonly CreateStrategyCommand createStrategyCommand;
    private readonly IUserSettings userSettings;
    private readonly ValidationTemplate validationTemplate;
    /// <summary>
    /// Kept so that Init can drop an earlier subscription before subscribing again, and so that
    /// OnViewDisappearing can stop list updates.
    /// </summary>
    private IDisposable brokersSubscription;
    private IEnumerable<BrokerModel> brokers;
    private BrokerModel broker;
    private IEnumerable<ExecutionProviderModel> executionProviders;
    private ExecutionProviderModel executionProvider;
    private string username;
    private string password;
    private AccountLinkedType? linkedType;
    private bool canSetLinkedType;
    private bool hasKycConsent;
    private bool isLoggingIn;
    /// <summary>
    /// Set only by OnBrokerCommand. While it is null, Uri.TryCreate fails, so CreateAccountCommand
    /// does nothing.
    /// </summary>
    private string signUpUrl;

    public BrokerLoginViewModel(IBrokerQuery brokerQuery, ILinkableExecutionAccountsQueryFactory linkableExecutionAccountsQueryFactory,
        CreateCopierCommand createCopierCommand, CreateStrategyCommand createStrategyCommand, IUserSettings userSettings)
    {
        this.brokerQuery = brokerQuery;
        this.linkableExecutionAccountsQueryFactory = linkableExecutionAccountsQueryFactory;
        this.createCopierCommand = createCopierCommand;
        this.createStrategyCommand = createStrategyCommand;
        this.userSettings = userSettings;
        OnBackCommand = new AsyncCommand(() => this.CloseModal());
        BrokerCommand = new AsyncCommand(OnBrokerCommand);
        LinkedTypeCommand = new Microsoft.Maui.Controls.Command<AccountLinkedType>(type => LinkedType = type);
        LoginCommand = new AsyncCommand(OnLoginCommand);
        ContactCommand = new AsyncCommand<string>(OnContactCommand);
        CreateAccountCommand = new AsyncCommand(OnCreateAccountCommand);
        validationTemplate = new ValidationTemplate(this);
    }

    public ICommand OnBackCommand { get; }
    public ICommand BrokerCommand { get; }
    public ICommand LinkedTypeCommand { get; }
    public ICommand LoginCommand { get; }
    public ICommand ContactCommand { get; }
    public ICommand CreateAccountCommand { get; }

    /// <summary>
    /// Setting the list also raises HasMultipleBrokers, which is computed from it.
    /// </summary>
    public IEnumerable<BrokerModel> Brokers { get => brokers; set => SetProperty(ref brokers, value, onChanged: () => OnPropertyChanged(nameof(HasMultipleBrokers))); }

    /// <summary>
    /// False for a null list and for a list of zero or one broker.
    /// </summary>
    public bool HasMultipleBrokers => Brokers?.Count() > 1;

    public BrokerModel Broker { get => broker; set => SetProperty(ref broker, value); }

    public IEnumerable<ExecutionProviderModel> ExecutionProviders { get => executionProviders; set => SetProperty(ref executionProviders, value); }

    public ExecutionProviderModel ExecutionProvider { get => executionProvider; set => SetProperty(ref executionProvider, value); }

    public string Username { get => username; set => SetProperty(ref username, value); }

    public string Password { get => password; set => SetProperty(ref password, value); }

    /// <summary>Copy trades (Follower, a copier) or provide signals (Provider, a strategy).</summary>
    public AccountLinkedType? LinkedType { get => linkedType; set => SetProperty(ref linkedType, value); }

    public bool CanSetLinkedType { get => canSetLinkedType; set => SetProperty(ref canSetLinkedType, value); }

    public bool HasKycConsent { get => hasKycConsent; set => SetProperty(ref hasKycConsent, value); }

    public bool IsLoggingIn { get => isLoggingIn; set => SetProperty(ref isLoggingIn, value); }

    public string CountryCode => userSettings.GetCountryCode();

    public bool HasSignUp => AppConfig.Settings.HasSignUp;

    /// <summary>Loads the brokers; a single broker is chosen at once (its box stays hidden), which loads its servers.</summary>
    public void Init(bool canSetLinkedType)
    {
        CanSetLinkedType = canSetLinkedType;
        // Disposing the previous subscription first keeps a repeated Init from leaving two feeds
        // that both write Brokers.
        brokersSubscription?.Dispose();
        // ObserveOn uses the synchronization context captured when Init runs, so property changes
        // happen on that context.
        brokersSubscription = brokerQuery.GetAll()
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(list =>
            {
                Brokers = list.ToArray();
                // With one broker, HasMultipleBrokers is false and that broker is chosen directly;
                // an empty list sets Broker to null. An error is only logged, and the list is left
                // as it was.
                if (!HasMultipleBrokers)
                    Broker = Brokers.FirstOrDefault();
            }, ex => ex.Log());
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // Broker updates stop here; only a new Init subscribes again.
        brokersSubscription?.Dispose();
    }

    /// <summary>The chosen broker's servers (the list holds only codes and names), the first one chosen.</summary>
    private async Task OnBrokerCommand()
    {
        // With no broker chosen there is nothing to fetch, so the servers and sign-up address keep
        // their earlier values.
        if (Broker == null)
            return;

        try
        {
            // If Get throws, the earlier servers and sign-up address stay and only the alert
            // appears.
            var model = await brokerQuery.Get(Broker.BrokerCode);
            signUpUrl = model.SignUpUrl;
            ExecutionProviders = model.ExecutionProviders;
            // Choosing the first server gives LoginCommand a provider even if the user never opens
            // the picker; an empty list leaves it null.
            ExecutionProvider = ExecutionProviders.FirstOrDefault();
        }
        catch (Exception)
        {
            await this.DisplayAlert(AppResources.BrokerViewModel_ErrorLoadingBroker_Heading, AppResources.BrokerViewModel_ErrorLoadingBroker_Message, AppResources.AlertMessage_OK);
        }
    }

    /// <summary>
    /// The broker checks the login first (a refused one is the broker's error, and nothing is stored); the account
    /// is then linked as a copier or a strategy. A copier whose risk form the backend lacks answers it first
    /// (007's RiskProfilingViewModel), then links again.
    /// </summary>
    private async Task OnLoginCommand()
    {
        IsLoggingIn = true;
        try
        {
            // First() takes the first account returned for these credentials. An empty result
            // throws InvalidOperationException, which falls to the general catch and its generic
            // alert.
            var account = (await linkableExecutionAccountsQueryFactory.Create(ExecutionProvider).Execute(Username, Password, CancellationToken.None)).First();
            // Any LinkedType other than Copier, including null when the user never picked one,
            // links a strategy.
            if (LinkedType == AccountLinkedType.Copier)
                await createCopierCommand.Execute(account);
            else
                await createStrategyCommand.Execute(account);
        }
        catch (LoginFailedException)
        {
            await this.DisplayAlert(AppResources.LoginFailedException_Title, AppResources.LoginFailedException_Description, AppResources.AlertMessage_OK);
        }
        catch (SuitabilityRequiredException)
        {
            // The risk form is pushed and this method ends without retrying; linking needs a later
            // LoginCommand.
            await this.Show<Core.Views.Account.RiskProfilingViewModel>();
        }
        catch (DuplicateExecutionAccountException)
        {
            await this.DisplayAlert(AppResources.ChooseTradingAccountView_DuplicateAcccount_Title, AppResources.ChooseTradingAccountView_DuplicateAcccount_Description, AppResources.AlertMessage_OK);
        }
        catch (Exception ex)
        {
            // Only this fallback logs. The login, suitability and duplicate cases, caught first
            // because C# takes the first matching catch, just show their own screen or alert.
            ex.Log();
            await this.DisplayAlert(AppResources.UnobservedTaskException_Title, AppResources.UnobservedTaskException_Description, AppResources.AlertMessage_OK);
        }
        finally
        {
            // Clears the flag on every path, including after an alert or the risk form push.
            IsLoggingIn = false;
        }
    }

    /// <summary>
    /// A parameter that is not an absolute URI is ignored.
    /// </summary>
    private Task OnContactCommand(string parameter) =>
        Uri.TryCreate(parameter, UriKind.Absolute, out var uri) ? Launcher.TryOpenAsync(uri) : Task.CompletedTask;

    private Task OnCreateAccountCommand() =>
        Uri.TryCreate(signUpUrl, UriKind.Absolute, out var uri) ? Browser.OpenAsync(uri) : Task.CompletedTask;

    #region INotifyDataErrorInfo Members

    /// <summary>
    /// Every member in this region forwards to validationTemplate, so this view model holds no
    /// error state of its own.
    /// </summary>
    string IDataErrorInfo.Error => ((IDataErrorInfo)validationTemplate).Error;

    string IDataErrorInfo.this[string propertyName] => ((IDataErrorInfo)validationTemplate)[propertyName];

    event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
    {
        // Subscribers are attached to and removed from the template's event directly.
        add => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged += value;
        remove => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged -= value;
    }

    bool INotifyDataErrorInfo.HasErrors => ((INotifyDataErrorInfo)validationTemplate).HasErrors;

    IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName) => ((INotifyDataErrorInfo)validationTemplate).GetErrors(propertyName);

    #endregion
}
