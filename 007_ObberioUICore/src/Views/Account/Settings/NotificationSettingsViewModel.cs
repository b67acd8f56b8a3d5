/*
 * Shows four notification switches from a query stream and saves them in one call. saved holds the
 * last values known to the server, and HasModelChanged compares the switches with it. Every switch
 * setter raises that change, so a save button can follow it. Init starts the stream, each emission
 * replaces both saved and the switches, and the subscription lasts until the view disappears.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Account.Settings
{
    /// <summary>
    /// The notification switches: shown as the query gives them (the cached copy, then the
    /// server's), saved together once one has changed.
    /// </summary>
    public class NotificationSettingsViewModel : BaseViewModel
    {
        private readonly INotificationSettingsQuery notificationSettingsQuery;
        private readonly ISetNotificationSettingsCommand setNotificationSettingsCommand;
        /// <summary>
        /// Starts as all false so HasModelChanged has something to compare against before the first
        /// emission.
        /// </summary>
        private NotificationSettingsModel saved = new NotificationSettingsModel();
        private IDisposable subscription;
        private bool followersTrades;
        private bool yourTrades;
        private bool groupMessages;
        private bool comments;
        private bool isLoading;

        public NotificationSettingsViewModel(INotificationSettingsQuery notificationSettingsQuery,
            ISetNotificationSettingsCommand setNotificationSettingsCommand)
        {
            this.notificationSettingsQuery = notificationSettingsQuery;
            this.setNotificationSettingsCommand = setNotificationSettingsCommand;
            SaveCommand = new AsyncCommand(OnSaveCommand, _ => !IsBusy);
        }

        public ICommand SaveCommand { get; }

        public bool FollowersTrades
        {
            get => followersTrades;
            set => SetProperty(ref followersTrades, value, OnModelChanged);
        }

        public bool YourTrades
        {
            get => yourTrades;
            set => SetProperty(ref yourTrades, value, OnModelChanged);
        }

        public bool GroupMessages
        {
            get => groupMessages;
            set => SetProperty(ref groupMessages, value, OnModelChanged);
        }

        public bool Comments
        {
            get => comments;
            set => SetProperty(ref comments, value, OnModelChanged);
        }

        public bool IsLoading
        {
            get => isLoading;
            set => SetProperty(ref isLoading, value);
        }

        public bool HasModelChanged =>
            FollowersTrades != saved.FollowersTrades || YourTrades != saved.YourTrades ||
            GroupMessages != saved.GroupMessages || Comments != saved.Comments;

        public void Init()
        {
            IsLoading = true;
            // Captures the calling thread's synchronization context, so Init is meant to be called
            // on the UI thread and Show then runs there. IsLoading stays true until the stream
            // completes or fails, not just until its first value arrives.
            subscription = notificationSettingsQuery.Get()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(Show, ex =>
                {
                    IsLoading = false;
                    ex.Log();
                }, () => IsLoading = false);
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            subscription?.Dispose();
        }

        private void Show(NotificationSettingsModel model)
        {
            // saved is replaced before the switches are set, so HasModelChanged stays false
            // through the setters. A later emission also overwrites switches the user changed but
            // did not save. A null model counts as all off.
            saved = model ?? new NotificationSettingsModel();
            FollowersTrades = saved.FollowersTrades;
            YourTrades = saved.YourTrades;
            GroupMessages = saved.GroupMessages;
            Comments = saved.Comments;
            // Raised once more for the case where no switch value changed but saved did.
            OnModelChanged();
        }

        private void OnModelChanged() => OnPropertyChanged(nameof(HasModelChanged));

        private async Task OnSaveCommand()
        {
            IsBusy = true;
            try
            {
                var model = new NotificationSettingsModel
                {
                    FollowersTrades = FollowersTrades,
                    YourTrades = YourTrades,
                    GroupMessages = GroupMessages,
                    Comments = Comments
                };
                await setNotificationSettingsCommand.Execute(model);
                // saved moves only after the server call succeeds, so HasModelChanged then turns
                // false; on failure it stays true and the user can save again after the alert.
                saved = model;
                OnModelChanged();
            }
            catch (Exception ex)
            {
                ex.Log();
                await DisplayAlert(Resources.AlertMessage_ErrorTitle, Resources.SettingsView_NotificationSettings_UnableToSaveMessage, Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
