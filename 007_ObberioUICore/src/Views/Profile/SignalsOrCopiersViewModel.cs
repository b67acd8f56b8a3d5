/*
 * Shows the users linked to a profile as either signals or copiers, depending on the NavObj passed
 * to Init. Each time the view appears, and each time RetryCommand runs, the single query
 * subscription is replaced. Results are merged into Items on the caller's context, and OnError and
 * OnComplete then set the busy, refresh, error and placeholder flags. Disappearing disposes the
 * subscription. Init must run before the view appears, because LoadItems reads navObj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;
using ICommand = System.Windows.Input.ICommand;

namespace Obberio.UI.Core.Views.Profile
{
    public class SignalsOrCopiersViewModel : BaseViewModel
    {
        private bool showGeneralError;
        private bool showEmptyPlaceholder;
        private bool isSignals;
        private ObservableMergeCollection<UserItemViewModel> items = new ObservableMergeCollection<UserItemViewModel>();
        private bool isRefreshing;

        private readonly ISignalsCopiersQuery signalsCopiersQuery;

        /// <summary>
        /// Holds the one live query; LoadItems disposes it before replacing it, so an earlier query
        /// stops feeding Items.
        /// </summary>
        private IDisposable signalsCopiersSubscription;

        private NavObj navObj;

        public bool ShowGeneralError
        {
            get => showGeneralError;
            set
            {
                if (showGeneralError == value)
                {
                    return;
                }

                showGeneralError = value;

                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }

        public bool ShowEmptyPlaceholder
        {
            get => showEmptyPlaceholder;
            set
            {
                if (showEmptyPlaceholder == value)
                {
                    return;
                }

                showEmptyPlaceholder = value;

                OnPropertyChanged(nameof(ShowEmptyPlaceholder));
            }
        }

        public bool IsSignals
        {
            get => isSignals;
            set
            {
                if (isSignals == value)
                {
                    return;
                }

                isSignals = value;

                OnPropertyChanged(nameof(IsSignals));
            }
        }

        public ObservableMergeCollection<UserItemViewModel> Items
        {
            get => items;
            set
            {
                if (Equals(Items, value))
                {
                    return;
                }

                items = value;

                OnPropertyChanged(nameof(Items));
            }
        }

        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                {
                    return;
                }

                isRefreshing = value;

                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

        public ICommand RetryCommand { get; }

        public SignalsOrCopiersViewModel(ISignalsCopiersQuery signalsCopiersQuery)
        {
            this.signalsCopiersQuery = signalsCopiersQuery;

            // Retry runs the same load as an appearance, using the user and mode stored by Init.
            RetryCommand = new Command(LoadItems);
        }

        /// <summary>
        /// IsSignals only mirrors the mode for binding. LoadItems reads navObj directly, so
        /// changing IsSignals later does not switch the query.
        /// </summary>
        public void Init(NavObj navObj)
        {
            this.navObj = navObj;
            IsSignals = this.navObj.IsSignals;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            LoadItems();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Stops callbacks after the page leaves; the next appearance starts a fresh query.
            signalsCopiersSubscription?.Dispose();
        }

        private void LoadItems()
        {
            IsBusy = true;

            // ObserveOn captures SynchronizationContext.Current at this call, so OnNext, OnError
            // and OnComplete run on the context of the thread that called LoadItems. SubscribeOn
            // moves the subscription itself onto the default scheduler.
            if (navObj.IsSignals)
            {
                signalsCopiersSubscription?.Dispose();
                signalsCopiersSubscription = signalsCopiersQuery.GetSignals(navObj.UserId)
                   .SubscribeOn(Scheduler.Default)
                   .ObserveOn(SynchronizationContext.Current)
                   .Subscribe(OnNext, OnError, OnComplete);
            }
            else
            {
                signalsCopiersSubscription?.Dispose();
                signalsCopiersSubscription = signalsCopiersQuery.GetCopiers(navObj.UserId)
                   .SubscribeOn(Scheduler.Default)
                   .ObserveOn(SynchronizationContext.Current)
                   .Subscribe(OnNext, OnError, OnComplete);
            }
        }

        /// <summary>
        /// Each emitted batch is merged into the existing Items rather than assigned. Rows are
        /// matched by Id and ordered by full name.
        /// </summary>
        private void OnNext(IEnumerable<User> users)
        {
            // An empty batch only raises the placeholder and leaves Items untouched. OnComplete
            // later recomputes the placeholder from Items.
            if (!users.Any())
            {
                ShowEmptyPlaceholder = true;
                return;
            }

            var viewModels = users.Select(user => new UserItemViewModel
            {
                Id = user.Id,
                IsFollowing = user.IsFollowing,
                FirstName = user.FirstName,
                LastName = user.LastName,
                IsDemo = user.IsDemo.Value,
                IsMentor = user.IsMentor,
                LastImageUpdate = user.LastPhotoUpload
            }).ToList();

            Items.Merge(viewModels, (existing, merged) => existing.Id == merged.Id, CollectionExtensions.OrderByFullName);
        }

        /// <summary>
        /// If rows are already shown, the list is kept and no error appears. For example, a retry
        /// that fails after ten users loaded leaves the ten rows and ShowGeneralError unchanged.
        /// </summary>
        private void OnError(Exception e)
        {
            IsBusy = false;
            IsRefreshing = false;

            if (Items.Any())
            {
                return;
            }

            ShowGeneralError = true;
            ShowEmptyPlaceholder = false;
        }

        /// <summary>
        /// Clears an error left by an earlier failed load and shows the placeholder exactly when
        /// Items is empty.
        /// </summary>
        private void OnComplete()
        {
            IsBusy = false;
            IsRefreshing = false;
            ShowGeneralError = false;
            ShowEmptyPlaceholder = !Items.Any();
        }

        public class NavObj
        {
            public string UserId { get; set; }

            public bool IsSignals { get; set; }
        }
    }
}
