/*
 * Lets the user search for other users, collect invitees and send them as a group invitation. Each
 * change to SearchQuery raises SearchQueryChanged. That event feeds a reactive pipeline that
 * trims, throttles and de-duplicates the text, runs ExecuteSearch and hands the newest result to
 * SearchResults_OnNext on the synchronization context captured at construction. Tapping a result
 * runs SelectedCommand, which moves it into Items and clears the query; RemoveCommand takes it out
 * again, and HasInvitees tracks whether Items is non-empty. Init must supply the group id before
 * InviteCommand sends Items to the invite command, and Dispose ends the search subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    /// <summary>
    /// View model behind the invite screen; it derives its busy flag, navigation and alert helpers
    /// from BaseViewModel.
    /// </summary>
    public class InviteViewModel : BaseViewModel, IDisposable
    {
        private string _searchQuery;
        private string _searchTitle;
        private string _searchPlaceholderResult;
        private bool _showSearchResults;
        private bool _showSearchPlaceholder;
        /// <summary>
        /// Rows shown for the current search; SearchResults_OnNext replaces their contents in place
        /// rather than swapping the collection.
        /// </summary>
        private ObservableRangeCollection<ItemViewModel> _searchResults = new ObservableRangeCollection<ItemViewModel>();
        /// <summary>
        /// Users picked for invitation; OnSelected, OnRemoved and OnInviteCommand all read or
        /// change this list.
        /// </summary>
        private ObservableRangeCollection<ItemViewModel> _items = new ObservableRangeCollection<ItemViewModel>();
        private bool _hasInvitees;
        private ICommand _searchActiveCommand;
        private ICommand _searchPlaceholderCommand;
        private ICommand _searchCancelledCommand;
        private ICommand _selectedCommand;
        private readonly IPhotoService photoService;
        private readonly IDiscoverSearchQuery discoverSearchQuery;
        private readonly IDebugLogger debugLogger;
        private readonly IInviteMembersToGroupCommand inviteMembersToGroupCommand;
        private readonly IDisposable searchResultsSubscription;
        private readonly IDisposable refreshSubscription;
        /// <summary>
        /// Set only by Init; until Init is called it is null and InviteCommand passes null to the
        /// invite command.
        /// </summary>
        private string groupId;

        public InviteViewModel(
            IPhotoService photoService,
            IDiscoverSearchQuery discoverSearchQuery,
            IDebugLogger debugLogger,
            IInviteMembersToGroupCommand inviteMembersToGroupCommand)
        {
            this.photoService = photoService;
            this.discoverSearchQuery = discoverSearchQuery;
            this.debugLogger = debugLogger;
            this.inviteMembersToGroupCommand = inviteMembersToGroupCommand;

            // Example: typing "ann", then adding two spaces within 700 ms yields one trimmed term
            // "ann", and DistinctUntilChanged suppresses a repeat if the previous term was also
            // "ann". Switch drops the result of an older search once a newer term starts, so only
            // the latest term reaches SearchResults_OnNext. ObserveOn uses the context current at
            // construction, so building this object on the UI thread keeps property updates there.
            searchResultsSubscription = Observable
                .FromEventPattern(h => this.SearchQueryChanged += h, h => this.SearchQueryChanged -= h).Select(_ => this.SearchQuery?.Trim())
                .Throttle(TimeSpan.FromMilliseconds(700))
                .DistinctUntilChanged()
                .Select(term => Observable.FromAsync(cancellationToken => this.ExecuteSearch(term, cancellationToken)))
                .Switch()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(this.SearchResults_OnNext);

            // Runs when the search box becomes active: it shows the placeholder with the default
            // title and subtitle until results arrive.
            SearchActiveCommand = new Command(() =>
            {
                ShowSearchPlaceholder = true;
                SearchPlaceholderResult = Resources.Discover_SearchSubTitle;
                SearchTitle = Resources.Discover_SearchTitle;
            });

            // Must be assigned before any search result arrives, because CreateItem copies this
            // command into each result row as its ShowCommand.
            SelectedCommand = new Xamarin.Forms.Command<ItemViewModel>(OnSelected);

            ShowCommand = new AsyncCommand<ItemViewModel>(OnShowCommand);

            RemoveCommand = new Xamarin.Forms.Command<ItemViewModel>(OnRemoved);

            // Tapping the placeholder and cancelling the search both reset the same way, through
            // CancelSearch.
            SearchPlaceholderCommand = new Command(CancelSearch);

            SearchCancelledCommand = new Command(CancelSearch);

            InviteCommand = new AsyncCommand(OnInviteCommand);
        }

        /// <summary>
        /// Exists only to be turned into an observable by the constructor; the SearchQuery setter
        /// raises it.
        /// </summary>
        public event EventHandler SearchQueryChanged;

        public ICommand ShowCommand { get; }
        
        public ICommand RemoveCommand { get; }

        public ICommand InviteCommand { get; }

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // The ordinal check stops an unchanged value from raising the event, so setting
                // the same text twice starts no new search.
                if (string.Equals(_searchQuery, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchQuery = value;
                // The event is raised before PropertyChanged, so the throttled pipeline sees the
                // new value through the getter.
                OnSearchQueryChanged();
                OnPropertyChanged();
            }
        }

        public string SearchTitle
        {
            get => _searchTitle;
            set
            {
                if (string.Equals(_searchTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchTitle = value;
                OnPropertyChanged();
            }
        }

        public string SearchPlaceholderResult
        {
            get => _searchPlaceholderResult;
            set
            {
                if (string.Equals(_searchPlaceholderResult, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchPlaceholderResult = value;
                OnPropertyChanged();
            }
        }

        public bool ShowSearchResults
        {
            get => _showSearchResults;
            set
            {
                if (_showSearchResults == value)
                {
                    return;
                }

                _showSearchResults = value;
                OnPropertyChanged();
            }
        }

        public bool ShowSearchPlaceholder
        {
            get => _showSearchPlaceholder;
            set
            {
                if (_showSearchPlaceholder == value)
                {
                    return;
                }

                _showSearchPlaceholder = value;
                OnPropertyChanged();
            }
        }

        public ObservableRangeCollection<ItemViewModel> SearchResults
        {
            get => _searchResults;
            set
            {
                // Equals on two collections here compares references, so assigning the same
                // instance raises nothing.
                if (Equals(SearchResults, value))
                {
                    return;
                }

                _searchResults = value;
                OnPropertyChanged();
            }
        }

        public ObservableRangeCollection<ItemViewModel> Items
        {
            get => _items;
            set
            {
                if (Equals(Items, value))
                {
                    return;
                }

                _items = value;
                OnPropertyChanged();
            }
        }

        public bool HasInvitees
        {
            get => this._hasInvitees;
            set
            {
                if (this._hasInvitees == value)
                {
                    return;
                }

                this._hasInvitees = value;
                OnPropertyChanged();
            }
        }

        public ICommand SearchActiveCommand
        {
            get => this._searchActiveCommand;
            set
            {
                if (Equals(this._searchActiveCommand, value))
                {
                    return;
                }

                this._searchActiveCommand = value;
                this.OnPropertyChanged();
            }
        }

        public ICommand SearchPlaceholderCommand
        {
            get => this._searchPlaceholderCommand;
            set
            {
                if (Equals(this._searchPlaceholderCommand, value))
                {
                    return;
                }

                this._searchPlaceholderCommand = value;
                this.OnPropertyChanged();
            }
        }

        public ICommand SearchCancelledCommand
        {
            get => this._searchCancelledCommand;
            set
            {
                if (Equals(this._searchCancelledCommand, value))
                {
                    return;
                }

                this._searchCancelledCommand = value;
                this.OnPropertyChanged();
            }
        }

        public ICommand SelectedCommand
        {
            get => this._selectedCommand;
            set
            {
                if (Equals(this._selectedCommand, value))
                {
                    return;
                }

                this._selectedCommand = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stores the target group; call it before InviteCommand runs.
        /// </summary>
        public void Init(string groupId)
        {
            this.groupId = groupId;
        }

        private ItemViewModel CreateItem(DiscoverItemModel model)
        {
            // Only user results become rows; any other model yields null, which
            // SearchResults_OnNext filters out.
            if (!(model is UserDiscoverItemModel userModel))
            {
                return null;
            }

            var vm = userModel.ToViewModel();
            // The tap on a search row is routed to OnSelected through this shared command.
            vm.ShowCommand = this.SelectedCommand;

            return vm;
        }

        private void OnSelected(ItemViewModel vm)
        {
            // A null row or one already in Items is ignored, so the same user cannot be added
            // twice.
            if (vm == null || this.Items.Contains(vm))
            {
                return;
            }

            this.Items.Add(vm);
            this.HasInvitees = this.Items.Any();
            this.ShowSearchResults = false;
            // Clearing the query restarts the pipeline; after the throttle the empty term returns
            // an empty list, and SearchResults_OnNext then calls CancelSearch.
            this.SearchQuery = string.Empty;
        }

        private async Task OnShowCommand(ItemViewModel vm)
        {
            // Profile navigation works only for users already chosen as invitees.
            if (vm == null || !this.Items.Contains(vm))
            {
                return;
            }

            await this.Show<ProfileViewModel>(new ProfileViewModel.NavObj()
            {
                UserId = vm.Id
            });
        }

        private void OnRemoved(ItemViewModel vm)
        {
            if (vm == null || !this.Items.Contains(vm))
            {
                return;
            }

            this.Items.Remove(vm);
            // HasInvitees is recomputed after each add or remove, so it turns false when the last
            // invitee goes.
            this.HasInvitees = this.Items.Any();
        }

        private async Task OnInviteCommand()
        {
            // IsBusy guards against a second tap starting a parallel invite.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // The limit is checked inside the try, so the early return for, say, six invitees
                // still reaches finally and clears IsBusy.
                if (this.Items.Count > 5)
                {
                    await this.DisplayAlert(
                        Resources.AlertMessage_ErrorTitle,
                        "You can only invite a maximum of 5 members at a time. Please reduce the list to 5 or less and try again.",
                        Resources.AlertMessage_OK);
                
                    return;
                }

                // Only the user id of each row is sent.
                var users = this.Items.Select(i => new DeUserCompact()
                {
                    UserId = i.Id
                }).ToList();
                
                await this.inviteMembersToGroupCommand.Execute(this.groupId, users);
                // The screen closes only after the invite call completes without throwing.
                await this.Close(true);
            }
            catch (Exception)
            {
                // Any exception from the invite or close lands here; Items is left unchanged so
                // the user can retry.
                await this.DisplayAlert(
                    Resources.AlertMessage_ErrorTitle,
                    "There was an error adding the users to your group",
                    Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private void OnSearchQueryChanged()
        {
            this.SearchQueryChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A blank or whitespace term skips the query and returns an empty list, which clears the
        /// shown results.
        /// </summary>
        private async Task<List<DiscoverItemModel>> ExecuteSearch(string term, CancellationToken _)
        {
            if (string.IsNullOrWhiteSpace(term))
            {
                return new List<DiscoverItemModel>();
            }

            try
            {
                // A failed query is logged and turned into an empty list, so the subscription
                // keeps running for later terms.
                return (await this.discoverSearchQuery.Get(term)).ToList();
            }
            catch (Exception ex)
            {
                this.debugLogger.WriteLine($"Unable to Search Users, message: {ex.Message}");
                return new List<DiscoverItemModel>();
            }
        }

        private void SearchResults_OnNext(List<DiscoverItemModel> searchResult)
        {
            // Rows are built from the raw results, and CreateItem's nulls are dropped.
            var result = searchResult.Select(this.CreateItem)
                .Where(r => r != null)
                .ToArray();

            this.SearchResults.ReplaceRange(result);

            // If the query was cleared while a search ran, the late result must not reopen the
            // results or placeholder views.
            if (string.IsNullOrEmpty(this.SearchQuery))
            {
                this.CancelSearch();
                return;
            }
            
            // The counts use the raw list, including any non-user models that CreateItem dropped.
            this.ShowSearchResults = searchResult.Count > 0;

            if (!this.ShowSearchResults)
            {
                // With no results the placeholder switches to a no-results title and a subtitle
                // built from the query text.
                this.SearchTitle = Resources.Discover_SearchNoResultsTitle;
                this.SearchPlaceholderResult = string.Format(Resources.Discover_SearchNoResultsSubTitle, this.SearchQuery);
            }

            this.ShowSearchPlaceholder = searchResult.Count == 0;
        }

        /// <summary>
        /// Clearing SearchQuery here also pushes an empty term through the pipeline, which later
        /// clears SearchResults.
        /// </summary>
        private void CancelSearch()
        {
            this.SearchQuery = string.Empty;
            this.ShowSearchPlaceholder = false;
            this.ShowSearchResults = false;
        }

        /// <summary>
        /// Disposing the subscription detaches the pipeline from SearchQueryChanged, so no further
        /// searches run.
        /// </summary>
        public void Dispose()
        {
            this.searchResultsSubscription?.Dispose();
            this.refreshSubscription?.Dispose();
        }
    }
}
