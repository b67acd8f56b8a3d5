/*
 * Fetches the signing link from the LPOA query while the page is visible and exposes it, with
 * signed and loading flags, for the page to bind. OnViewAppearing subscribes on a background
 * scheduler and delivers each result on the context current when it runs; OnViewDisappearing
 * disposes that subscription. HasSignedCommand sets the signed flag, UriCommand opens an absolute
 * link outside the app, and ContinueCommand closes the page.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Infrastructure;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Command = Microsoft.Maui.Controls.Command;

namespace Obberio.UI.Views.Profile;

/// <summary>
/// Missing in 006, written from LpoaView and its code-behind: the LPOA signing page (ILpoaQuery's signing URL)
/// until the page reports it signed, then the terms to accept.
/// </summary>
public class LpoaViewModel : BaseViewModel
{
    private readonly ILpoaQuery lpoaQuery;
    private readonly IUserSettings userSettings;
    private IDisposable lpoaSubscription;
    private Uri lpoaSigningUri;
    private bool isLpoaSigned;
    /// <summary>
    /// Starts true, so the page opens in its loading state.
    /// </summary>
    private bool isLoadingLpoa = true;

    public LpoaViewModel(ILpoaQuery lpoaQuery, IUserSettings userSettings)
    {
        this.lpoaQuery = lpoaQuery;
        this.userSettings = userSettings;
        HasSignedCommand = new Command(() => IsLpoaSigned = true);
        UriCommand = new AsyncCommand<string>(OnUriCommand);
        ContinueCommand = new AsyncCommand(() => this.Close());
    }

    public ICommand HasSignedCommand { get; }

    public ICommand UriCommand { get; }

    public ICommand ContinueCommand { get; }

    /// <summary>
    /// Read from the user settings on every get and never cached.
    /// </summary>
    public string CountryCode => userSettings.GetCountryCode();

    public Uri LpoaSigningUri { get => lpoaSigningUri; set => SetProperty(ref lpoaSigningUri, value); }

    public bool IsLpoaSigned { get => isLpoaSigned; set => SetProperty(ref isLpoaSigned, value); }

    public bool IsLoadingLpoa { get => isLoadingLpoa; set => SetProperty(ref isLoadingLpoa, value); }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Dropping any earlier subscription first keeps a page that appears twice from having two
        // feeds writing LpoaSigningUri.
        lpoaSubscription?.Dispose();
        lpoaSubscription = lpoaQuery.Get()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(lpoa => LpoaSigningUri = lpoa.SigningUri, ex => ex.Log());
    }

    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        // The feed stops while the page is hidden and resumes with a fresh subscription when it
        // appears again.
        lpoaSubscription?.Dispose();
    }

    /// <summary>
    /// Only absolute URIs are launched; a relative or unparsable string such as "terms.html"
    /// completes without opening anything.
    /// </summary>
    private Task OnUriCommand(string parameter) =>
        Uri.TryCreate(parameter, UriKind.Absolute, out var uri) ? Launcher.TryOpenAsync(uri) : Task.CompletedTask;
}
