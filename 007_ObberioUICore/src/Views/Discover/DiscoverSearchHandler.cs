/*
 * Runs a debounced people search behind a search box and opens a profile when a result is picked.
 * Each change to the query text goes into a subject, and a reactive pipeline waits for typing to
 * pause. It skips repeated terms and cancels any search still running when a newer term arrives.
 * Results are marshalled back to the synchronization context that was current at construction.
 * There, only user entries are mapped into list items for the search handler's ItemsSource.
 * Choosing an item navigates through the bound DiscoverViewModel to a profile page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Profile;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Unity.UnityContainerExtensions;

namespace Obberio.UI.Core.Views.Discover {
    public class DiscoverSearchHandler : SearchHandler {
        private readonly IDiscoverSearchQuery searchQuery;
        /// <summary>
        /// Receives every query change, with an empty string for a cleared box, and feeds the
        /// search pipeline built in SetupSearchResultsSubscription.
        /// </summary>
        private readonly Subject<string> searchObserver = new Subject<string>();
        private IDisposable searchResultsSubscription;

        public DiscoverSearchHandler() {
            // The query service comes from the Unity container rather than the constructor, and
            // the pipeline is wired before any query text can arrive.
            searchQuery = UnityIOC.Container.Resolve<IDiscoverSearchQuery>();
            SetupSearchResultsSubscription();
        }

        protected override void OnQueryChanged(string oldValue, string newValue) {
            if (string.IsNullOrEmpty(newValue)) {
                // Clearing the box empties the list at once instead of waiting for the throttle;
                // the empty term still flows through so a slower pending search is replaced.
                ItemsSource = Array.Empty<DiscoverSearchItemModel>();
                searchObserver.OnNext(string.Empty);
            } else
                searchObserver.OnNext(newValue);
        }

        protected override async void OnItemSelected(object item) {
            base.OnItemSelected(item);

            // Nothing happens beyond the base call unless the handler is bound to a
            // DiscoverViewModel and the item is one of the mapped search items.
            if (!(BindingContext is DiscoverViewModel vm) || !(item is DiscoverSearchItemModel model)) {
                return;
            }

            // On iOS navigation waits half a second and is then pushed onto the main thread; other
            // platforms navigate straight away.
            if (DeviceInfo.Platform == DevicePlatform.iOS) {
                await Task.Delay(TimeSpan.FromMilliseconds(500));
                await MainThread.InvokeOnMainThreadAsync(async () => {
                    await vm.Show<ProfileViewModel>(new ProfileViewModel.NavObj {UserId = model.UserId});
                });
            } else {
                await vm.Show<ProfileViewModel>(new ProfileViewModel.NavObj {UserId = model.UserId});
            }
        }

        private void SetupSearchResultsSubscription() {
            this.searchResultsSubscription = this.searchObserver
                                                 .Throttle(TimeSpan.FromMilliseconds(500))
                                                 .DistinctUntilChanged()
                                                 .Select(term => Observable.FromAsync(
                                                             cancellationToken => {
                                                                 return this.ExecuteSearch(term, cancellationToken);
                                                             }))
                                                 .Switch()
                                                 .SubscribeOn(Scheduler.Default)
                                                 .ObserveOn(SynchronizationContext.Current)
                                                 .Subscribe(this.OnSearchResults,
                                                            error => { });
        }

        private async Task<IEnumerable<DiscoverItemModel>> ExecuteSearch(
            string term,
            CancellationToken cancellationToken) {
            // Blank or whitespace-only terms return an empty result without calling the query,
            // which clears the list.
            if (string.IsNullOrWhiteSpace(term)) {
                return Array.Empty<DiscoverItemModel>();
            }

            try {
                var searchResults = await this.searchQuery.Get(term, cancellationToken)
                                              .ConfigureAwait(false);

                // A search cancelled by a newer term yields nothing instead of stale rows; any
                // failure also becomes an empty list.
                return cancellationToken.IsCancellationRequested
                           ? Array.Empty<DiscoverItemModel>()
                           : searchResults.ToArray();
            } catch {
                return Array.Empty<DiscoverItemModel>();
            }
        }

        private void OnSearchResults(IEnumerable<DiscoverItemModel> items) {
            // Only UserDiscoverItemModel entries are kept; other discover items are dropped before
            // mapping to list rows.
            this.ItemsSource = items.OfType<UserDiscoverItemModel>()
                                    .Select(x => new DiscoverSearchItemModel {
                                                UserId = x.Id,
                                                FirstName = x.FirstName,
                                                LastName = x.LastName,
                                                LastPhotoUpload = x.LastPhotoUpload
                                            })
                                    .ToList<DiscoverSearchItemModel>();
        }
    }

    public class DiscoverSearchItemModel {
        public string UserId { get; set; }
        public DateTime? LastPhotoUpload { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
