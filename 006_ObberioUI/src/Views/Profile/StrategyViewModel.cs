/*
 * Backs a strategy profile screen: when the view appears it subscribes to a strategy query, copies
 * each emitted model into bindable properties, and after that stream completes it checks the
 * user's auto-copy status and may show a risk warning. Commands open the copiers list, the create
 * or update auto-copy pages, or an external link. The IsBusy guard and, for the copiers and create
 * actions, a connected execution account (offered through an action sheet when missing) decide
 * whether they run. Init must run before the view appears, or GetStrategy has no id and loads
 * nothing, and both subscriptions are disposed when the view disappears.
 */
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System.Threading;
using Obberio.UI.Extensions;
using Obberio.UI.Commands;
using Obberio.UI.Models;
using Command = Microsoft.Maui.Controls.Command;
using CreateAutoCopyViewModel = Obberio.UI.Core.Views.Profile.CreateAutoCopyViewModel;
using UpdateAutoCopyViewModel = Obberio.UI.Core.Views.Profile.UpdateAutoCopyViewModel;

namespace Obberio.UI.Views.Profile;

public class StrategyViewModel : BaseViewModel, IErrorAware
{
    /// <summary>
    /// Null until Init supplies an id; while null, GetStrategy and the retry command do nothing.
    /// </summary>
    private int? strategyId;
    private string name;
    private int followingCount;
    private int followerCount;
    private int copiersCount;
    private bool isNotFound;
    private bool hasError;
    private bool isCurrentUserFollowing;
    private bool canAutoCopy;
    private bool canEditAutoCopy;
    private DateTime? lastPictureUploaded;
    private bool isFeeEnabled;
    private decimal? fee;
    private bool isCopyEnabled;
    private StatsViewModel stats;
    private bool isSimulated;
    private readonly IUserSettings userSettings;
    private readonly IExecutionSettings executionSettings;
    private readonly IAutoCopyQuery autoCopyQuery;
    private readonly IEventLogger eventLogger;
    private readonly StrategyQuery strategyQuery;
    private readonly NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand;
    private readonly NavigateToExecutionLinkCommand navigateToExecutionLinkCommand;
    /// <summary>
    /// Kept so the query streams can be cancelled on disappearing and the strategy stream replaced
    /// on retry.
    /// </summary>
    private IDisposable strategySubscription;
    private IDisposable autoCopySubscription;

    public ICommand AutoCopyCommand { get; }

    public ICommand UpdateAutoCopyCommand { get; }

    public ICommand CopiersCommand { get; }

    public ICommand RetryCommand { get; }

    public ICommand UriCommand { get; }

    /// <summary>
    /// Every setter in this class compares before assigning, so bindings are notified only when the
    /// value really changes.
    /// </summary>
    public int? StrategyId
    {
        get => strategyId;
        set
        {
            if (strategyId == value)
            {
                return;
            }

            strategyId = value;
            OnPropertyChanged(nameof(StrategyId));
        }
    }

    public string Name
    {
        get => name;
        set
        {
            // Ordinal comparison, so a change in letter case alone still counts as a new name.
            if (string.Equals(name, value, StringComparison.Ordinal))
            {
                return;
            }

            name = value;
            OnPropertyChanged(nameof(Name));
        }
    }

    public int FollowingCount
    {
        get => followingCount;
        set
        {
            if (followingCount == value)
            {
                return;
            }

            followingCount = value;
            OnPropertyChanged(nameof(FollowingCount));
        }
    }

    public int FollowerCount
    {
        get => followerCount;
        set
        {
            if (followerCount == value)
            {
                return;
            }

            followerCount = value;
            OnPropertyChanged(nameof(FollowerCount));
        }
    }

    public int CopiersCount
    {
        get => copiersCount;
        set
        {
            if (copiersCount == value)
            {
                return;
            }

            copiersCount = value;
            OnPropertyChanged(nameof(CopiersCount));
        }
    }

    public bool IsNotFound
    {
        get => isNotFound;
        set
        {
            if (isNotFound == value)
            {
                return;
            }

            isNotFound = value;
            OnPropertyChanged(nameof(IsNotFound));
        }
    }

    public bool HasError
    {
        get => hasError;
        set
        {
            if (hasError == value)
            {
                return;
            }

            hasError = value;
            OnPropertyChanged(nameof(HasError));
        }
    }

    public bool IsCurrentUserFollowing
    {
        get => isCurrentUserFollowing;
        set
        {
            if (isCurrentUserFollowing == value)
            {
                return;
            }

            isCurrentUserFollowing = value;
            OnPropertyChanged(nameof(IsCurrentUserFollowing));
        }
    }

    public bool CanAutoCopy
    {
        get => canAutoCopy;
        set
        {
            if (canAutoCopy == value)
            {
                return;
            }

            canAutoCopy = value;
            OnPropertyChanged(nameof(CanAutoCopy));
        }
    }

    public bool CanEditAutoCopy
    {
        get => canEditAutoCopy;
        set
        {
            if (canEditAutoCopy == value)
            {
                return;
            }

            canEditAutoCopy = value;
            OnPropertyChanged(nameof(CanEditAutoCopy));
        }
    }

    public DateTime? LastPictureUploaded
    {
        get => lastPictureUploaded;
        set
        {
            if (lastPictureUploaded == value)
            {
                return;
            }

            lastPictureUploaded = value;
            OnPropertyChanged(nameof(LastPictureUploaded));
        }
    }

    public bool IsFeeEnabled
    {
        get => isFeeEnabled;
        set
        {
            if (isFeeEnabled == value)
            {
                return;
            }

            isFeeEnabled = value;
            OnPropertyChanged(nameof(IsFeeEnabled));
        }
    }

    /// <summary>
    /// Filled with GetValueOrDefault, so it is 0 rather than null when the strategy has no fee;
    /// IsFeeEnabled records whether a fee exists.
    /// </summary>
    public decimal? Fee
    {
        get => fee;
        set
        {
            if (fee == value)
            {
                return;
            }

            fee = value;
            OnPropertyChanged(nameof(Fee));
        }
    }

    public bool IsCopyEnabled
    {
        get => isCopyEnabled;
        set
        {
            if (isCopyEnabled == value)
            {
                return;
            }

            isCopyEnabled = value;
            OnPropertyChanged(nameof(IsCopyEnabled));
        }
    }

    public StatsViewModel Stats
    {
        get => stats;
        set
        {
            // Uses object.Equals, so an Equals override on StatsViewModel would decide whether a
            // new instance counts as a change.
            if (Equals(stats, value))
            {
                return;
            }

            stats = value;
            OnPropertyChanged(nameof(Stats));
        }
    }

    /// <summary>
    /// Read from app configuration on each access and never raises a change notification.
    /// </summary>
    public bool HasSocial => AppConfig.Settings.HasSocial;

    public bool IsSimulated
    {
        get => isSimulated;
        set
        {
            if (isSimulated == value)
            {
                return;
            }

            isSimulated = value;
            OnPropertyChanged(nameof(IsSimulated));
        }
    }

    public StrategyViewModel(
        IUserSettings userSettings,
        IExecutionSettings executionSettings,
        IAutoCopyQuery autoCopyQuery,
        NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand,
        NavigateToExecutionLinkCommand navigateToExecutionLinkCommand,
        StatsViewModel statsViewModel,
        IEventLogger eventLogger,
        StrategyQuery strategyQuery)
    {
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;
        this.autoCopyQuery = autoCopyQuery;
        this.navigateToExecutionSignUpCommand = navigateToExecutionSignUpCommand;
        this.navigateToExecutionLinkCommand = navigateToExecutionLinkCommand;
        this.eventLogger = eventLogger;
        this.strategyQuery = strategyQuery;
        Stats = statsViewModel;
        // Each command's can-execute reports false while IsBusy is true.
        CopiersCommand = new AsyncCommand(OnShowCopiersCommand, _ => !IsBusy);
        AutoCopyCommand = new AsyncCommand(OnAutoCopyCommand, _ => !IsBusy);
        UpdateAutoCopyCommand = new AsyncCommand(OnUpdateAutoCopyCommand, _ => !IsBusy);
        // A plain synchronous command that reruns the same load used on appearing.
        RetryCommand = new Command(GetStrategy, () => !IsBusy);
        UriCommand = new AsyncCommand<string>(OnUriCommand, _ => !IsBusy);
    }

    public void Init(NavObj nav)
    {
        StrategyId = nav.StrategyId;
        // The child stats view model receives the same strategy id; a null Stats is skipped.
        Stats?.Init(new StatsViewModel.NavObj { StrategyId = nav.StrategyId });
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        Stats?.OnViewAppearing();
        // Stats starts its own work before this view model's strategy load begins.
        GetStrategy();
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        Stats?.OnViewDisappearing();
        // Disposing stops callbacks from updating properties after the view is gone; the next
        // appearing subscribes again.
        strategySubscription?.Dispose();
        autoCopySubscription?.Dispose();
    }

    /// <summary>
    /// Returns true only when an execution provider is stored. Otherwise it offers linking, plus
    /// sign-up when configuration allows it, navigates to the chosen flow, and returns false on
    /// every path, cancel included, so the caller stops.
    /// </summary>
    private async Task<bool> HasExecutionAccountConnected()
    {
        if (!string.IsNullOrEmpty(executionSettings.GetExecutionProvider()))
        {
            return true;
        }

        var options = new List<string>
        {
            AppResources.AccountProfileView_BrokerLink
        };

        if (AppConfig.Settings.HasSignUp)
        {
            options.Add(AppResources.AccountProfileView_BrokerSignUp);
        }

        // Null is passed for the destructive button, so the sheet shows only cancel and the listed
        // options.
        var result = await this.DisplayActionSheet(AppResources.AccountProfileView_BrokerRequiredTitle, AppResources.AccountProfileView_AlertCancel, null, options.ToArray());

        if (result == AppResources.AccountProfileView_BrokerSignUp)
        {
            await navigateToExecutionSignUpCommand.Execute(this);
            return false;
        }
        else if (result == AppResources.AccountProfileView_BrokerLink)
        {
            await navigateToExecutionLinkCommand.Execute(this);
            return false;
        }

        return false;
    }

    private void GetStrategy()
    {
        if (!StrategyId.HasValue)
        {
            return;
        }

        // Disposing the previous subscription first keeps a retry or a repeat appearing from
        // leaving two streams writing to the same properties.
        strategySubscription?.Dispose();
        strategySubscription = strategyQuery
            .Get(StrategyId.Value)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(model =>
            {
                // A null model is ignored and leaves the error flags unchanged.
                if (model is null)
                {
                    return;
                }

                IsNotFound = false;
                HasError = false;
                LastPictureUploaded = model.ImageUploaded;
                CopiersCount = model.CopiersCount;
                Name = model.Name;
                IsFeeEnabled = model.Fee.HasValue;
                Fee = model.Fee.GetValueOrDefault();
                // Copying is enabled only when the strategy allows it and the user has no strategy
                // id of their own in execution settings.
                IsCopyEnabled = model.IsCopyEnabled && !executionSettings.GetStrategyId().HasValue;
                IsSimulated = model.IsSimulated;

                if (Stats != null)
                {
                    Stats.IsSimulated = model.IsSimulated;
                }
            }, OnError, () =>
            {
                // These run only on completion, so a stream that ends in an error never checks
                // auto-copy or shows the warning.
                GetAutoCopy();
                DisplayRiskWarning();
            });
    }

    private void GetAutoCopy()
    {
        // With no copier account, the user may create an auto-copy unless they run a strategy
        // themselves; CanEditAutoCopy is left unchanged.
        if (!executionSettings.GetCopierId().HasValue)
        {
            CanAutoCopy = !executionSettings.GetStrategyId().HasValue;
            return;
        }

        autoCopySubscription = autoCopyQuery
            .Get(executionSettings.GetCopierId().Value, StrategyId.Value)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(autoCopyModel =>
            {
                // No existing auto-copy means one can be created; an existing one can only be
                // edited.
                CanAutoCopy = autoCopyModel is null;
                CanEditAutoCopy = autoCopyModel != null;
            }, OnError, () =>
            {
                // If copying is already enabled by the strategy model, it stays that way.
                // Otherwise an editable auto-copy enables it: a model with IsCopyEnabled false
                // plus an existing auto-copy ends with IsCopyEnabled true.
                if (IsCopyEnabled)
                {
                    return;
                }

                IsCopyEnabled = CanEditAutoCopy;
            });
    }

    private void OnError(Exception ex)
    {
        // Status flags change only while no name has loaded, so a failure after data is shown
        // keeps the loaded view.
        if (string.IsNullOrWhiteSpace(Name))
        {
            var requestException = ex as System.Net.Http.HttpRequestException;
            // Not-found is detected by "404" in an HttpRequestException message; any other
            // exception type or message sets HasError instead.
            IsNotFound = requestException != null && requestException.Message.Contains("404");
            HasError = !IsNotFound;
        }

        // Logged in every case, whether or not the flags changed.
        ex.Log();
    }

    private void DisplayRiskWarning()
    {
        if (!AppConfig.Settings.HasWarningPopup)
        {
            return;
        }

        // Simulated and live strategies have separate acceptance flags, so accepting one warning
        // does not suppress the other.
        if (IsSimulated && userSettings.GetHasAcceptedSimulatedWarning())
        {
            return;
        }

        if (!IsSimulated && userSettings.GetHasAcceptedRiskWarning())
        {
            return;
        }

        // The alert is UI work, so it is marshalled to the main thread.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            var result = await this.DisplayAlert(
                AppResources.AlertMessage_WarningTitle,
                IsSimulated ? AppResources.Simulated_RiskWarning : AppResources.RiskWarning_Stats,
                AppResources.Simulated_RiskWarning_Accept,
                AppResources.Simulated_RiskWarning_Reject);

            // Rejecting closes the page without storing acceptance, so the warning appears again
            // on the next visit.
            if (!result)
            {
                await this.Close(true);
                return;
            }

            await eventLogger.TrackEvent(IsSimulated ? "SimulatedWarningAccepted" : "RiskWarningAccepted", new Dictionary<string, string>
            {
                { "StrategyId", StrategyId.GetValueOrDefault().ToString() }
            });

            if (IsSimulated)
            {
                userSettings.SetHasAcceptedSimulatedWarning();
            }
            else
            {
                userSettings.SetHasAcceptedRiskWarning();
            }
        });
    }

    private async Task OnShowCopiersCommand()
    {
        if (IsBusy)
        {
            return;
        }

        if (!StrategyId.HasValue)
        {
            return;
        }

        // Set before awaiting the account prompt, so repeated taps are ignored while it is open;
        // the finally block clears it even on an early return.
        IsBusy = true;

        try
        {
            if (!await HasExecutionAccountConnected())
            {
                return;
            }

            await this.Show<StrategyCopiersViewModel>(new StrategyCopiersViewModel.NavObj
            {
                StrategyId = StrategyId
            }, true, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task OnAutoCopyCommand()
    {
        // The account prompt comes first, so a user without an account is sent to linking before
        // CanAutoCopy is consulted. This command never sets IsBusy.
        if (!await HasExecutionAccountConnected())
        {
            return;
        }

        if (!CanAutoCopy)
        {
            return;
        }

        try
        {
            await this.Show<CreateAutoCopyViewModel>(new CreateAutoCopyViewModel.NavObj
            {
                FullName = Name,
                StrategyId = StrategyId.Value
            }, true, true);
        }
        catch (Exception)
        {
            // Any exception while opening the create page becomes a generic error alert instead of
            // propagating.
            await this.DisplayAlert(
                AppResources.AutoCopyView_Error_Title,
                AppResources.AutoCopyView_Error_Description,
                AppResources.AlertMessage_OK);
        }
    }

    private async Task OnUpdateAutoCopyCommand()
    {
        if (IsBusy)
        {
            return;
        }

        IsBusy = true;

        try
        {
            // Checked inside the try, so the finally block still clears IsBusy when editing is not
            // allowed.
            if (!CanEditAutoCopy)
            {
                return;
            }

            await this.Show<UpdateAutoCopyViewModel>(new UpdateAutoCopyViewModel.NavObj
            {
                StrategyName = Name,
                StrategyId = StrategyId.Value
            }, true, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task OnUriCommand(string parameter)
    {
        Uri uri;

        // Only absolute URIs are opened; a relative, malformed or null parameter makes the command
        // do nothing.
        if (!Uri.TryCreate(parameter, UriKind.Absolute, out uri))
        {
            return;
        }

        try
        {
            // Holding IsBusy during the launch makes the other commands' can-execute report false
            // until it finishes.
            IsBusy = true;

            await Launcher.TryOpenAsync(uri);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Navigation payload passed to Init; its StrategyId is copied to this view model and to Stats.
    /// </summary>
    public class NavObj
    {
        public int? StrategyId { get; set; }
    }
}
