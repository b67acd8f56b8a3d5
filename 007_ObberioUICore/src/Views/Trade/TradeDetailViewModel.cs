/*
 * Backs a detail screen for one trade or order. It loads the event history for the id passed to
 * Init and merges it into Items as one row per event. It then fills the header fields and a
 * separate NewestItem copy from the newest row, and loads a comment summary alongside. When the
 * history stream completes, or fails after data has already arrived, it subscribes to live prices
 * for the first row's market and writes each quote into the open rows and into NewestItem. Init
 * must run before the view appears because LoadHistory and LoadCommentSummary read nav; later
 * appearances reload both, and disappearing unsubscribes from prices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.IOC;
using Obberio.Domain.Logging;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.UniversalTrade;
using Obberio.UI.Interactions;
using Obberio.UI.Queries;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public class TradeDetailViewModel : BaseViewModel, IActionableTrade, ISocialTrade
    {
        private readonly IPriceStream priceStream;
        private readonly IInstructionHistoryQuery historyQuery;
        private readonly ITradeCommentQuery tradeCommentQuery;
        private readonly IOrderCommentQuery orderCommentQuery;
        private readonly ISettingsService settingsService;
        private readonly IPhotoService photoService;
        private readonly IContainerService containerService;
        private readonly IDebugLogger debugLogger;
        /// <summary>
        /// Given the Id selector for rows and for events, plus CreateTradeItem and UpdateTradeItem
        /// to build or refresh a row from an event. History_OnNext also uses it as the lock object
        /// around the merge.
        /// </summary>
        private readonly ObservableCollectionMerger<TradeDetailItemViewModel, FeedEventModel, string> tradesMerger;
        /// <summary>
        /// historySubject and commentSubject hold the current query subscriptions; LoadHistory and
        /// LoadCommentSummary dispose the previous one before replacing it, so repeated loads do
        /// not stack handlers.
        /// </summary>
        private IDisposable historySubject;
        private IDisposable commentSubject;
        private IDisposable priceSubject;
        private IDisposable imageDownloadSubscription;

        private NavObj nav;
        /// <summary>
        /// Newest-first copy of the last non-empty history batch. It stays null until the first
        /// History_OnNext with data, and History_OnError uses that null to tell a first-load
        /// failure from a failure after data was already shown.
        /// </summary>
        private List<FeedEventModel> events;

        private string currentUserId;
        private readonly ColorMapper colorMapper = new ColorMapper();
        /// <summary>
        /// Counts OnViewAppearing calls so that the first appearance, which follows the load done
        /// by Init, does not load a second time.
        /// </summary>
        private int appearingCount;

        /// <summary>
        /// Only stores dependencies and builds commands; no query runs until Init supplies the
        /// navigation object.
        /// </summary>
        public TradeDetailViewModel(
            IInstructionHistoryQuery historyQuery,
            ITradeCommentQuery tradeCommentQuery,
            IOrderCommentQuery orderCommentQuery,
            ISettingsService settingsService,
            IPriceStream priceStream,
            IPhotoService photoService,
            ILikeCommand likeTradeCommand,
            IContainerService containerService,
            IDebugLogger debugLogger)
        {
            this.historyQuery = historyQuery;
            this.tradeCommentQuery = tradeCommentQuery;
            this.orderCommentQuery = orderCommentQuery;
            this.settingsService = settingsService;
            this.priceStream = priceStream;
            this.photoService = photoService;
            this.containerService = containerService;
            this.debugLogger = debugLogger;
            // Items is created before the merger so History_OnNext can always merge into an
            // existing collection.
            Items = new ObservableCollection<TradeDetailItemViewModel>();
            tradesMerger = new ObservableCollectionMerger<TradeDetailItemViewModel, FeedEventModel, string>(
                vm => vm.Id,
                m => m.Id,
                CreateTradeItem,
                UpdateTradeItem);
            LoadChartInteraction = new Interaction();

            RetryCommand = new Command(OnRetry);
            // Both setup calls run on this instance; only the social setup receives
            // likeTradeCommand.
            this.SetupActionCommands();
            this.SetupSocialCommands(likeTradeCommand);
        }

        /// <summary>
        /// currentUserId has to be read before LoadHistory, because CreateTradeItem compares it
        /// with each event's user. MarketName starts from nav so the header has text before the
        /// history arrives; the newest trade's market replaces it afterwards.
        /// </summary>
        public void Init(NavObj nav)
        {
            this.nav = nav;
            currentUserId = settingsService.GetCurrentUserId();
            MarketName = nav.MarketName;
            LoadHistory();
            LoadCommentSummary();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Post-increment means the first call sees 0 and skips the reload that Init already
            // did; from the second call on (count 1, 2, ...) history and comment summary are
            // fetched again.
            if (appearingCount++ > 0)
            {
                LoadHistory();
                LoadCommentSummary();
            }
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Only the price stream is released here; the history and comment subscriptions stay
            // until the next load replaces them.
            UnsubscribePrices();
        }

        private string userId;
        /// <summary>
        /// Like every setter below, this compares with the stored value first and raises
        /// PropertyChanged only on a real change; string properties compare ordinally, so "abc" and
        /// "ABC" count as different.
        /// </summary>
        public string UserId
        {
            get => userId;
            set
            {
                if (string.Equals(userId, value, StringComparison.Ordinal))
                {
                    return;
                }

                userId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }

        private string firstName;
        public string FirstName
        {
            get => firstName;
            set
            {
                if (string.Equals(firstName, value, StringComparison.Ordinal))
                {
                    return;
                }

                firstName = value;
                OnPropertyChanged(nameof(FirstName));
            }
        }

        private string lastName;
        public string LastName
        {
            get => lastName;
            set
            {
                if (string.Equals(lastName, value, StringComparison.Ordinal))
                {
                    return;
                }

                lastName = value;
                OnPropertyChanged(nameof(LastName));
            }
        }

        private DateTime? lastPhotoUploaded;
        public DateTime? LastPhotoUploaded
        {
            get => lastPhotoUploaded;
            set
            {
                // Compares through the getter, which returns the same backing field; two nulls are
                // equal, so assigning null over null raises nothing.
                if (Equals(LastPhotoUploaded, value))
                {
                    return;
                }

                lastPhotoUploaded = value;
                OnPropertyChanged(nameof(LastPhotoUploaded));
            }
        }

        private string marketName;
        public string MarketName
        {
            get => marketName;
            set
            {
                if (string.Equals(marketName, value, StringComparison.Ordinal))
                {
                    return;
                }

                marketName = value;
                OnPropertyChanged(nameof(MarketName));
            }
        }

        private bool isDemo;
        public bool IsDemo
        {
            get => isDemo;
            set
            {
                if (isDemo == value)
                {
                    return;
                }

                isDemo = value;
                OnPropertyChanged(nameof(IsDemo));
            }
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        private string eventWithTime;
        public string EventWithTime
        {
            get => eventWithTime;
            set
            {
                if (string.Equals(eventWithTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                eventWithTime = value;
                OnPropertyChanged(nameof(EventWithTime));
            }
        }

        private string traderUserId;
        public string TraderUserId
        {
            get => traderUserId;
            set
            {
                if (string.Equals(traderUserId, value, StringComparison.Ordinal))
                {
                    return;
                }

                traderUserId = value;
                OnPropertyChanged(nameof(TraderUserId));
            }
        }

        /// <summary>
        /// Computed from the two comment properties, so the setters of those two also raise
        /// PropertyChanged for this value and the next.
        /// </summary>
        public bool IsCommentsVisible => FirstComment != null || MostRecentComment != null;
        /// <summary>
        /// Comment_OnNext sets MostRecentComment only when it has a different CommentId from the
        /// first comment, so this is true only when two distinct comments are shown.
        /// </summary>
        public bool HasMoreThanOneComment => FirstComment != null && MostRecentComment != null;

        private FormattedString mostRecentComment;
        public FormattedString MostRecentComment
        {
            get => mostRecentComment;
            set
            {
                if (Equals(mostRecentComment, value))
                {
                    return;
                }

                mostRecentComment = value;
                OnPropertyChanged(nameof(IsCommentsVisible));
                OnPropertyChanged(nameof(HasMoreThanOneComment));
                OnPropertyChanged(nameof(MostRecentComment));
            }
        }

        private FormattedString firstComment;
        public FormattedString FirstComment
        {
            get => firstComment;
            set
            {
                if (Equals(firstComment, value))
                {
                    return;
                }

                firstComment = value;
                OnPropertyChanged(nameof(IsCommentsVisible));
                OnPropertyChanged(nameof(HasMoreThanOneComment));
                OnPropertyChanged(nameof(FirstComment));
            }
        }

        private string market;
        public string Market
        {
            get => market;
            set
            {
                if (string.Equals(market, value, StringComparison.Ordinal))
                {
                    return;
                }

                market = value;
                OnPropertyChanged(nameof(Market));
            }
        }

        private string viewCommentsText;
        public string ViewCommentsText
        {
            get => viewCommentsText;
            set
            {
                if (string.Equals(viewCommentsText, value, StringComparison.Ordinal))
                {
                    return;
                }

                viewCommentsText = value;
                OnPropertyChanged(nameof(ViewCommentsText));
            }
        }

        private EnuTradeDirection direction;
        public EnuTradeDirection Direction
        {
            get => direction;
            set
            {
                if (direction == value)
                {
                    return;
                }

                direction = value;
                OnPropertyChanged(nameof(Direction));
            }
        }

        private decimal? entry;
        public decimal? Entry
        {
            get => entry;
            set
            {
                if (Equals(Entry, value))
                {
                    return;
                }

                entry = value;
                OnPropertyChanged(nameof(Entry));
            }
        }

        private decimal? stop;
        public decimal? Stop
        {
            get => stop;
            set
            {
                if (Equals(Stop, value))
                {
                    return;
                }

                stop = value;
                OnPropertyChanged(nameof(Stop));
            }
        }

        private decimal? limit;
        public decimal? Limit
        {
            get => limit;
            set
            {
                if (Equals(Limit, value))
                {
                    return;
                }

                limit = value;
                OnPropertyChanged(nameof(Limit));
            }
        }

        private Interval interval = Interval.OneDay;
        public Interval Interval
        {
            get => interval;
            set
            {
                if (interval == value)
                {
                    return;
                }

                interval = value;
                OnPropertyChanged(nameof(Interval));
            }
        }

        private Interaction loadChartInteraction;
        public Interaction LoadChartInteraction
        {
            get => loadChartInteraction;
            private set
            {
                if (Equals(loadChartInteraction, value))
                {
                    return;
                }

                loadChartInteraction = value;
                OnPropertyChanged(nameof(LoadChartInteraction));
            }
        }

        private string executionProvider;
        public string ExecutionProvider
        {
            get => executionProvider;
            set
            {
                if (string.Equals(executionProvider, value, StringComparison.Ordinal))
                {
                    return;
                }

                executionProvider = value;
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }

        /// <summary>
        /// A separate copy built by CreateNewestItem, not the same object as Items[0], so changes
        /// to the row have to be mirrored by hand, as Price_OnNext does for CurrentPrice.
        /// </summary>
        private TradeDetailItemViewModel newestItem;
        public TradeDetailItemViewModel NewestItem
        {
            get => newestItem;
            set
            {
                if (Equals(newestItem, value))
                {
                    return;
                }

                newestItem = value;
                OnPropertyChanged(nameof(NewestItem));
            }
        }

        /// <summary>
        /// History_OnNext, and History_OnError when no data was loaded yet, set this flag together
        /// with the two error flags so that exactly one of the three ends up true.
        /// </summary>
        private bool showPage;
        public bool ShowPage
        {
            get => showPage;
            set
            {
                if (showPage == value)
                {
                    return;
                }

                showPage = value;
                OnPropertyChanged(nameof(ShowPage));
            }
        }

        private bool showNotFoundError;
        public bool ShowNotFoundError
        {
            get => showNotFoundError;
            set
            {
                if (showNotFoundError == value)
                {
                    return;
                }

                showNotFoundError = value;
                OnPropertyChanged(nameof(ShowNotFoundError));
            }
        }

        private bool showGeneralError;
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

        private ObservableCollection<TradeDetailItemViewModel> items;

        public ObservableCollection<TradeDetailItemViewModel> Items
        {
            get => items;
            private set
            {
                if (Equals(Items, value))
                {
                    return;
                }

                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Clears the error before reloading so the error view hides while the query runs; the
        /// comment summary is not reloaded here.
        /// </summary>
        private void OnRetry()
        {
            ShowGeneralError = false;
            LoadHistory();
        }

        private void LoadHistory()
        {
            // Disposing the previous subscription first keeps an earlier, slower query from
            // delivering into the page after a newer one has started.
            historySubject?.Dispose();
            // SubscribeOn runs the query's subscription on the default scheduler, off the calling
            // thread. ObserveOn captures the caller's SynchronizationContext, so the handlers run
            // back on that context. LoadHistory therefore has to be called from a thread that has
            // one.
            historySubject = historyQuery
                .Get(nav.Id, nav.IsOrder, nav.ExecutionProvider)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(History_OnNext, History_OnError, History_OnComplete);
        }

        private void History_OnNext(IEnumerable<FeedEventModel> historyEvents)
        {
            // A null or empty batch is treated as not found: the page is hidden and the not-found
            // error shown. Items, the header fields and events are left untouched.
            if (historyEvents == null || !historyEvents.Any())
            {
                ShowPage = false;
                ShowGeneralError = false;
                ShowNotFoundError = true;
                return;
            }

            ShowPage = true;
            ShowGeneralError = false;
            ShowNotFoundError = false;

            if (historyEvents.Any())
            {
                // The owner fields come from the first event in delivery order, before sorting.
                // The FirstName set here is what CreateTradeItem copies into new rows during the
                // merge below, so this step must stay ahead of Merge.
                var e = historyEvents.First();
                UserId = e.UserId;
                FirstName = e.FirstName;
                LastName = e.LastName;
                LastPhotoUploaded = e.LastPhotoUpload;
            }

            lock (tradesMerger)
            {
                events = historyEvents.ToList();
                // Swapping the arguments to DateTime.Compare sorts newest first; events at 09:00,
                // 11:00 and 10:00 become 11:00, 10:00, 09:00.
                events.Sort((x, y) => DateTime.Compare(y.EventTimeUtc, x.EventTimeUtc));
                // Taken from the unsorted batch, not from events; since the empty case returned
                // above, it is null only if that first element itself is null.
                var openEvent = historyEvents.FirstOrDefault();

                tradesMerger.Merge(Items, events);

                // Numbers rows downwards from the count and hides the separator on the last row;
                // with 3 rows, index 0 gets "3", index 2 gets "1" and has ShowBottomLine false.
                for (var index = 0; index < Items.Count; index++)
                {
                    var item = Items[index];
                    item.EventNumber = (Items.Count - index).ToString();
                    item.ShowBottomLine = index != Items.Count - 1;
                }

                // The first row of Items is treated as the newest; the null check covers a merge
                // that left Items empty.
                var newestItem = Items.Count > 0
                    ? Items.ToList().FirstOrDefault()
                    : null;

                if (newestItem == null)
                {
                    return;
                }

                // The copy is taken before the next two assignments, so the IsCurrentUser and
                // ShowLivePnl values set below change only the row in Items, not NewestItem.
                CreateNewestItem(newestItem, events);

                newestItem.Trade.IsCurrentUser = currentUserId == newestItem.Trade.UserId;
                newestItem.ShowLivePnl = true;

                // With 5 comments the formatted resource gets 5 inserted; with 0, 1 or 2 comments
                // the fixed TradeDetailView_ViewComment text is used.
                ViewCommentsText = newestItem.Trade.CommentCount > 2
                    ? string.Format(Resources.TradeDetailView_ViewComments, newestItem.Trade.CommentCount)
                    : Resources.TradeDetailView_ViewComment;

                IsDemo = newestItem.Trade.IsDemo;
                MarketName = newestItem.Trade.MarketName;

                if (openEvent != null)
                {
                    Name = FirstName.ConcatFirstNameLastName(LastName);
                }

                // Looks up the key built from the newest row's EventDescription, e.g.
                // "FeedTrade_EventDescription_Closed", in Resources.Culture, then appends the
                // event time converted from UTC to local display text. A missing key yields null,
                // which concatenation treats as empty, leaving only the time.
                EventWithTime = Resources.ResourceManager.GetString(
                                    $"FeedTrade_EventDescription_{newestItem.EventDescription}",
                                    Resources.Culture)
                                + newestItem.EventTimeUtc.ToLocalTime().ToDisplayDateTime();

                TraderUserId = newestItem.Trade.UserId;

                // Runs last so the closed and part-closed flags it sets land on rows that have
                // already been merged and numbered.
                HandleClosingTrades(events);
            }
        }

        /// <summary>
        /// Builds a new item and a new TradeItemViewModel by copying fields from the given row, so
        /// the header binds to its own instance. For orders, Status is recomputed from
        /// tradeEvents.FirstOrDefault(), which in History_OnNext is the newest event of the sorted
        /// list; trades keep the row's Status. Fields not listed, such as the row's EventTimeUtc
        /// and EventNumber, keep their defaults on the copy.
        /// </summary>
        private void CreateNewestItem(TradeDetailItemViewModel newestItem, List<FeedEventModel> tradeEvents)
        {
            var oldTrade = newestItem.Trade;
            NewestItem = new TradeDetailItemViewModel
            {
                EventDescriptionDisplay = newestItem.EventDescriptionDisplay,
                EventDescription = newestItem.EventDescription,
                Id = newestItem.Id,
                ShowTicket = newestItem.ShowTicket,
                ShowLivePnl = newestItem.ShowLivePnl,
                ShowBottomLine = newestItem.ShowBottomLine,
                Trade = new TradeItemViewModel
                {
                    Id = oldTrade.Id,
                    UserId = oldTrade.UserId,
                    MarketName = oldTrade.MarketName,
                    MarketId = oldTrade.MarketId,
                    RealisedPnl = oldTrade.RealisedPnl,
                    RealisedPoints = oldTrade.RealisedPoints,
                    IsOrder = oldTrade.IsOrder,
                    IsDemo = oldTrade.IsDemo,
                    ProfitColor = oldTrade.ProfitColor,
                    BottomLabel1 = oldTrade.BottomLabel1,
                    BottomLabel2 = oldTrade.BottomLabel2,
                    BottomLabel3 = oldTrade.BottomLabel3,
                    BottomLabelColor = oldTrade.BottomLabelColor,
                    IsLiveTrade = oldTrade.IsLiveTrade,
                    BuyPrice = oldTrade.BuyPrice,
                    SellPrice = oldTrade.SellPrice,
                    Quantity = oldTrade.Quantity,
                    QuantityConversionFactor = oldTrade.QuantityConversionFactor,
                    BetPer = oldTrade.BetPer,

                    Status = oldTrade.IsOrder
                        ? GetTradeStatus(tradeEvents.FirstOrDefault())
                        : oldTrade.Status,

                    StopPrice = oldTrade.StopPrice,
                    LimitPrice = oldTrade.LimitPrice,
                    TradeDirection = oldTrade.TradeDirection,
                    CurrentUserId = oldTrade.CurrentUserId,
                    IsCurrentUser = oldTrade.IsCurrentUser,
                    IsClosed = oldTrade.IsClosed,
                    IsPartClosed = oldTrade.IsPartClosed,
                    IsBusy = oldTrade.IsBusy,
                    CommentCount = oldTrade.CommentCount,
                    CopiedCounter = oldTrade.CopiedCounter,
                    CurrencyCode = oldTrade.CurrencyCode,
                    FirstName = newestItem.FirstName,
                    FullName = oldTrade.FullName,
                    GroupId = oldTrade.GroupId,
                    LikeCount = oldTrade.LikeCount,
                    InverseCount = oldTrade.InverseCount,
                    IsInClosedPositionsView = oldTrade.IsInClosedPositionsView,
                    IsLikeEnabled = oldTrade.IsLikeEnabled,
                    IsOrderFilled = oldTrade.IsOrderFilled,
                    IsShareEnabled = oldTrade.IsShareEnabled,
                    OpenPrice = oldTrade.OpenPrice,
                    PriceId = oldTrade.PriceId,
                    CurrentPrice = oldTrade.CurrentPrice,
                    ExecutionProvider = oldTrade.ExecutionProvider,
                    ProductType = newestItem.Trade.ProductType
                }
            };
        }

        private void HandleClosingTrades(List<FeedEventModel> tradeEvents)
        {
            // A Closed event anywhere in the history takes precedence: every row loses its
            // part-closed flag, every non-order row is marked closed, and the Remaining rule below
            // is skipped.
            if (tradeEvents.Any(ev => ev.EventDescription == EventDescription.Closed))
            {
                foreach (var t in Items)
                {
                    t.Trade.IsPartClosed = false;
                    if (!t.Trade.IsOrder)
                    {
                        t.Trade.IsClosed = true;
                    }
                }

                return;
            }

            // Otherwise the time of the latest Remaining event splits the rows. With events at
            // 10:00, 11:00 (Remaining) and 12:00, only the 10:00 row is marked part closed,
            // because the comparison is strict and later rows are left alone.
            var latestRemainingTimestamp = tradeEvents
                .OrderBy(ev => ev.EventTimeUtc)
                .LastOrDefault(ev => ev.EventDescription == EventDescription.Remaining)?.EventTimeUtc;

            // With no Remaining event no row is flagged here, and the flags set through
            // UpdateTradeItem stay as they are.
            if (!latestRemainingTimestamp.HasValue)
            {
                return;
            }

            foreach (var item in Items
                .Where(t => !t.Trade.IsClosed && t.EventTimeUtc < latestRemainingTimestamp)
                .ToArray())
            {
                item.Trade.IsPartClosed = true;
            }
        }

        private void History_OnError(Exception exception)
        {
            // A failure after at least one successful batch keeps the page as shown and still
            // starts live prices, just as History_OnComplete would.
            if (events != null)
            {
                StartPriceSubscription();
                return;
            }

            ShowPage = false;
            // Only an HttpRequestException whose message contains "400" counts as not found; any
            // other exception shows the general error, from which RetryCommand reloads.
            ShowNotFoundError = exception is HttpRequestException http
                                && http.Message.Contains("400");
            ShowGeneralError = !ShowNotFoundError;
        }

        /// <summary>
        /// Live prices start only after the history stream ends, because StartPriceSubscription
        /// reads the market from the first row of Items.
        /// </summary>
        private void History_OnComplete()
        {
            StartPriceSubscription();
        }

        /// <summary>
        /// Every row that is neither closed nor part closed gets the new price, and NewestItem
        /// receives the same value so the header follows its copy. With several open rows,
        /// NewestItem ends up with the value written for the last of them.
        /// </summary>
        private void Price_OnNext(PriceUpdateModel update)
        {
            debugLogger.WriteLine($"price received for maketId = {update.MarketId}");
            foreach (var item in Items)
            {
                var trade = item.Trade;
                if (trade is { IsClosed: false, IsPartClosed: false })
                {
                    var price = GetPrice(trade, update);
                    trade.CurrentPrice = price;
                    NewestItem.Trade.CurrentPrice = price;
                }
            }
        }

        /// <summary>
        /// An unfilled order reads its own side of the quote (a Sell order reads update.Sell,
        /// otherwise update.Buy). A trade or filled order reads the opposite side (a Sell reads
        /// update.Buy, otherwise update.Sell). Any direction other than Sell is handled like Buy.
        /// </summary>
        private decimal GetPrice(TradeItemViewModel trade, PriceUpdateModel update)
        {
            if (trade.IsOrder && !trade.IsOrderFilled)
            {
                return trade.TradeDirection == EnuTradeDirection.Sell ? update.Sell.Value : update.Buy.Value;
            }

            return trade.TradeDirection == EnuTradeDirection.Sell ? update.Buy.Value : update.Sell.Value;
        }

        /// <summary>
        /// Chooses the order or the trade summary query from nav.IsOrder, both keyed by nav.Id.
        /// Unlike LoadHistory there is no SubscribeOn, so the query is subscribed on the calling
        /// thread and its results are marshalled back to the caller's SynchronizationContext.
        /// </summary>
        private void LoadCommentSummary()
        {
            IObservable<CommentSummaryModel> summaryQuery;
            if (nav.IsOrder)
            {
                summaryQuery = orderCommentQuery.GetSummaryByOrderId(nav.Id);
            }
            else
            {
                summaryQuery = tradeCommentQuery.GetSummaryByTradeId(nav.Id);
            }

            commentSubject?.Dispose();
            commentSubject = summaryQuery
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(Comment_OnNext, Comment_OnError);
        }

        private void Comment_OnNext(CommentSummaryModel model)
        {
            if (model.FirstComment != null)
            {
                // First and last name are joined by a space and trailing spaces trimmed, so an
                // empty last name shows just the first name. The same string selects the name
                // span's colour from colorMapper.
                var firstCommentName = (model.FirstComment.FirstName + " " + model.FirstComment.LastName).TrimEnd();
                FirstComment = new FormattedString();
                FirstComment.Spans.Add(new Span
                    { Text = firstCommentName, ForegroundColor = colorMapper.GetColor(firstCommentName) });
                // The comment body follows after a leading space, coloured with the app-wide
                // ParagraphColor resource, which must exist in Application.Current.Resources as a
                // Color for the cast to succeed.
                FirstComment.Spans.Add(new Span
                {
                    Text = " " + model.FirstComment.Text,
                    ForegroundColor = (Color)Application.Current.Resources["ParagraphColor"]
                });
            }

            // The most recent comment is shown only when a first comment also exists and has a
            // different CommentId, so a single comment is never rendered twice. When FirstComment
            // is null, both properties keep their previous values.
            if (model.FirstComment != null
                && model.MostRecentComment != null
                && model.MostRecentComment.CommentId != model.FirstComment.CommentId)
            {
                var mostRecentCommentName = (model.MostRecentComment.FirstName + " " + model.MostRecentComment.LastName)
                    .TrimEnd();
                MostRecentComment = new FormattedString();
                MostRecentComment.Spans.Add(new Span
                {
                    Text = mostRecentCommentName, ForegroundColor = colorMapper.GetColor(mostRecentCommentName)
                });
                MostRecentComment.Spans.Add(new Span
                {
                    Text = " " + model.MostRecentComment.Text,
                    ForegroundColor = (Color)Application.Current.Resources["ParagraphColor"]
                });
            }
        }

        private void Comment_OnError(Exception ex)
        {
        }

        private void Price_OnError(Exception e)
        {
        }

        private ICommand marketCommand;
        private ICommand editCommand;
        private ICommand closeCommand;
        private ICommand copyCommand;
        private ICommand inverseCommand;
        private ICommand detailCommand;
        private ICommand moreCommand;
        private ICommand shareCommand;
        private ICommand likeCommand;
        private ICommand commentCommand;
        private ICommand profileCommand;
        private ICommand retryCommand;

        /// <summary>
        /// Each command property uses the same change-guarded setter, comparing with Equals, so
        /// assigning the same instance again raises nothing.
        /// </summary>
        public ICommand MarketCommand
        {
            get => marketCommand;
            set
            {
                if (Equals(marketCommand, value))
                {
                    return;
                }

                marketCommand = value;
                OnPropertyChanged(nameof(MarketCommand));
            }
        }

        public ICommand EditCommand
        {
            get => editCommand;
            set
            {
                if (Equals(editCommand, value))
                {
                    return;
                }

                editCommand = value;
                OnPropertyChanged(nameof(EditCommand));
            }
        }

        public ICommand CloseCommand
        {
            get => closeCommand;
            set
            {
                if (Equals(closeCommand, value))
                {
                    return;
                }

                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        public ICommand CopyCommand
        {
            get => copyCommand;
            set
            {
                if (Equals(copyCommand, value))
                {
                    return;
                }

                copyCommand = value;
                OnPropertyChanged(nameof(CopyCommand));
            }
        }

        public ICommand InverseCommand
        {
            get => inverseCommand;
            set
            {
                if (Equals(inverseCommand, value))
                {
                    return;
                }

                inverseCommand = value;
                OnPropertyChanged(nameof(InverseCommand));
            }
        }

        public ICommand DetailCommand
        {
            get => detailCommand;
            set
            {
                if (Equals(detailCommand, value))
                {
                    return;
                }

                detailCommand = value;
                OnPropertyChanged(nameof(DetailCommand));
            }
        }

        public ICommand MoreCommand
        {
            get => moreCommand;
            set
            {
                if (Equals(moreCommand, value))
                {
                    return;
                }

                moreCommand = value;
                OnPropertyChanged(nameof(MoreCommand));
            }
        }

        public ICommand ShareCommand
        {
            get => shareCommand;
            set
            {
                if (Equals(shareCommand, value))
                {
                    return;
                }

                shareCommand = value;
                OnPropertyChanged(nameof(ShareCommand));
            }
        }

        public ICommand LikeCommand
        {
            get => likeCommand;
            set
            {
                if (Equals(likeCommand, value))
                {
                    return;
                }

                likeCommand = value;
                OnPropertyChanged(nameof(LikeCommand));
            }
        }

        public ICommand CommentCommand
        {
            get => commentCommand;
            set
            {
                if (Equals(commentCommand, value))
                {
                    return;
                }

                commentCommand = value;
                OnPropertyChanged(nameof(CommentCommand));
            }
        }

        public ICommand ProfileCommand
        {
            get => profileCommand;
            set
            {
                if (Equals(profileCommand, value))
                {
                    return;
                }

                profileCommand = value;
                OnPropertyChanged(nameof(ProfileCommand));
            }
        }

        /// <summary>
        /// Assigned in the constructor to a Command that runs OnRetry.
        /// </summary>
        public ICommand RetryCommand
        {
            get => retryCommand;
            set
            {
                if (Equals(retryCommand, value))
                {
                    return;
                }

                retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        /// <summary>
        /// Called by the merger to build a row from an event. The TradeItemViewModel comes from the
        /// container and is stamped with the event's user and whether that is the current user. The
        /// row takes the page's FirstName from the current History_OnNext pass, and UpdateTradeItem
        /// then fills in the event data, so new and refreshed rows are populated the same way.
        /// </summary>
        private TradeDetailItemViewModel CreateTradeItem(FeedEventModel model)
        {
            var trade = containerService.Resolve<TradeItemViewModel>();
            trade.UserId = model.UserId;
            trade.CurrentUserId = currentUserId;
            trade.IsCurrentUser = currentUserId == model.UserId;

            var item = new TradeDetailItemViewModel
            {
                Id = model.Id,
                Trade = trade,

                FirstName = FirstName,
                ShowTicket = true
            };

            UpdateTradeItem(model, item);
            return item;
        }

        private void UpdateTradeItem(FeedEventModel model, TradeDetailItemViewModel viewmodel)
        {
            viewmodel.EventTimeUtc = model.EventTimeUtc;
            viewmodel.EventDescriptionDisplay = GetEventDescription(model.EventDescription);
            viewmodel.EventDescription = model.EventDescription;

            // Trade events go to UpdateFromTrade, and ShowLivePnl is true only for Closed or
            // PartClosed events. Order events go to UpdateFromOrder and get a Status text. Any
            // other event type updates only the time and description set above.
            if (model is TradeFeedEventModel tradeEvent)
            {
                viewmodel.Trade.UpdateFromTrade(tradeEvent);
                viewmodel.ShowLivePnl = model.EventDescription == EventDescription.Closed ||
                                        model.EventDescription == EventDescription.PartClosed;
            }
            else if (model is OrderFeedEventModel orderEvent)
            {
                viewmodel.Trade.UpdateFromOrder(orderEvent);
                viewmodel.Trade.Status = GetTradeStatus(model);
            }
        }

        /// <summary>
        /// Filled orders map to the UniversalTrade_Status_Filled resource whatever their
        /// description. Other events use the description's enum name, so a Closed trade looks up
        /// "UniversalTrade_Status_Closed". No culture is passed, so ResourceManager uses the
        /// current UI culture, unlike GetEventDescription.
        /// </summary>
        public static string GetTradeStatus(FeedEventModel feedEventModel)
        {
            if (feedEventModel is OrderFeedEventModel orderFeedEventModel)
            {
                return Resources.ResourceManager.GetString(
                    orderFeedEventModel.IsFilled
                        ? "UniversalTrade_Status_Filled"
                        : $"UniversalTrade_Status_{feedEventModel.EventDescription}");
            }

            return Resources.ResourceManager.GetString($"UniversalTrade_Status_{feedEventModel.EventDescription}");
        }

        /// <summary>
        /// Row label from "UniversalTrade_EventDescription_" plus the enum name in
        /// Resources.Culture; the header text in History_OnNext uses the
        /// "FeedTrade_EventDescription_" keys instead.
        /// </summary>
        private string GetEventDescription(EventDescription description)
        {
            return Resources.ResourceManager.GetString($"UniversalTrade_EventDescription_{description}",
                Resources.Culture);
        }

        private void StartPriceSubscription()
        {
            // Prices are followed only for the first row's market, and not at all when Items is
            // empty, that trade is closed or it is a filled order.
            var trade = Items.FirstOrDefault()?.Trade;
            if (trade is null or {IsClosed: true} || trade.IsOrderFilled)
            {
                return;
            }

            // Asks the stream for that one market id. SelectMany flattens each batch of updates,
            // the filter keeps only that market, and the results reach Price_OnNext on the
            // caller's SynchronizationContext.
            priceSubject = priceStream.Subscribe(new[] {trade.MarketId})
                .SelectMany(p => p)
                .Where(arg => arg?.MarketId == trade?.MarketId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(Price_OnNext, Price_OnError);

            var request = new List<PriceRequestModel>();
            request.Add(new PriceRequestModel
            {
                MarketId = trade.MarketId, ExecutionProvider = trade.ExecutionProvider
            });
        }

        /// <summary>
        /// Uses the first row's market id, as StartPriceSubscription does; with no rows or an empty
        /// id nothing is sent. The returned Task is turned into an observable only to log success,
        /// and a failure is discarded.
        /// </summary>
        private void UnsubscribePrices()
        {
            var ids = Items?.FirstOrDefault()?.Trade?.MarketId;
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }

            priceStream.Unsubscribe(new[] {ids})
                .ToObservable()
                .Subscribe(_ => debugLogger.WriteLine("Unsubscribed price steam"), _ => { });
        }

        /// <summary>
        /// Navigation parameters for Init. Id is the trade id or the order id, depending on
        /// IsOrder, and is used for both the history and the comment summary. ExecutionProvider is
        /// passed to the history query, and MarketName seeds the header until the history arrives.
        /// </summary>
        public class NavObj
        {
            public string Id { get; set; }
            public string FullName { get; set; }
            public string ExecutionProvider { get; set; }
            public bool IsOrder { get; set; }
            public string MarketName { get; set; }
        }
    }
}
