/*
 * Keeps a list of missed signals current while the view is visible. Each appearance or refresh
 * replaces the previous query subscription, and each emission replaces all of Missed, newest
 * first. The subscription is dropped when the view disappears. IsLoading is set when a load starts
 * and cleared only on error or completion. Selecting an item shows its Reason in an alert.
 */
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Queries;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using MvvmHelpers;
using MvvmHelpers.Commands;

namespace Obberio.UI.Core.Views.Positions
{
    public class MissedViewModel : BaseViewModel
    {
        readonly IMissedSignalsQuery missedSignalsQuery;
        IDisposable signalsSubscription;

        ObservableRangeCollection<MissedSignalModel> missed = new ObservableRangeCollection<MissedSignalModel>();
        public ObservableRangeCollection<MissedSignalModel> Missed { get => missed; set => SetProperty(ref missed, value); }

        bool isLoading;
        public bool IsLoading { get => isLoading; set => SetProperty(ref isLoading, value); }

        bool isRefreshing;
        public bool IsRefreshing { get => isRefreshing; set => SetProperty(ref isRefreshing, value); }

        public ICommand RefreshCommand { get; }
        public ICommand ReasonCommand { get; }

        public MissedViewModel(IMissedSignalsQuery missedSignalsQuery)
        {
            this.missedSignalsQuery = missedSignalsQuery;
            RefreshCommand = new Xamarin.Forms.Command(OnRefreshCommand, () => !IsBusy);
            ReasonCommand = new AsyncCommand<MissedSignalModel>(OnReasonCommand, (_) => !IsBusy);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            GetMissedSignals();
        }
        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            signalsSubscription?.Dispose();
        }
        void GetMissedSignals()
        {
            IsLoading = true;
            // Disposing first keeps only one subscription alive, so an earlier query cannot
            // overwrite newer results.
            signalsSubscription?.Dispose();
            // The query runs on a background scheduler, but results are observed on the
            // synchronization context current when this method runs.
            signalsSubscription = missedSignalsQuery.Get()
                        .SubscribeOn(Scheduler.Default)
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(
                            signals =>
                            {
                                // A null emission clears the list. Otherwise items are sorted by
                                // Timestamp descending, so 10:00, 12:00, 11:00 becomes 12:00,
                                // 11:00, 10:00.
                                Missed.ReplaceRange(signals?.OrderByDescending(x => x.Timestamp).ToArray() ?? Array.Empty<MissedSignalModel>());
                            },
                                        _ => IsLoading = false,
                                        () => IsLoading = false);
        }
        void OnRefreshCommand()
        {
            GetMissedSignals();
            // This is cleared as soon as the new load starts, before its data arrives.
            IsRefreshing = false;
        }

        async Task OnReasonCommand(MissedSignalModel item)
        {
            await this.DisplayAlert(Resources.MissedViewModel_Reason_Title, item.Reason, Resources.AlertMessage_OK);
        }
    }
}
