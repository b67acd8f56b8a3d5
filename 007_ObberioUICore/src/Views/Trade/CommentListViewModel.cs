/*
 * Backs a screen that lists the comments on one trade or order, shows a card with that trade's
 * latest state, and lets the user post a new comment. Init must run first, because it sets the id,
 * order flag, execution provider and current user that every load and send reads. OnViewAppearing
 * opens the comment and history streams. When history completes for an open trade, a live price
 * stream starts and keeps the card's prices current. Comment batches are sorted and merged into
 * Items by comment id, and OnViewDisappearing disposes all three subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using FluentValidation;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Interactions;
using Obberio.UI.Interactions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Base;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Views.UniversalTrade;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Resources = Obberio.UI.Core.Resx.Resources;
using Xamarin.Essentials;
using Obberio.UI.Queries;

namespace Obberio.UI.Core.Views.Trade
{
    public class CommentListViewModel : BaseViewModel, ISocialTrade, IActionableTrade
    {
        private bool isCommentEnabled;
        private string commentText;

        private FeedTradeItemViewModel tradeCard;
        private string executionProvider;
        /// <summary>
        /// When true at appearing time, IsReadyToCommentInteraction is raised; every send attempt
        /// clears it in its finally block.
        /// </summary>
        private bool isReadyToComment;
        private bool isSendingComment;
        private bool showTradeCard;
        private bool isTradeCardVisible;

        #region Commands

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

        #endregion

        #region Dependencies

        private readonly ITradeCommentQuery tradeCommentQuery;
        private readonly IOrderCommentQuery orderCommentQuery;
        private readonly ICommentOnTradeCommand commentOnTradeCommand;
        private readonly ICommentOnOrderCommand commentOnOrderCommand;
        private readonly ISettingsService settingsService;
        private readonly IInstructionHistoryQuery tradeHistoryQuery;
        private readonly IPriceStream priceStream;

        #endregion

        public bool IsCommentEnabled
        {
            get => isCommentEnabled;

            set
            {
                // The equality guard here and in the other setters stops redundant PropertyChanged
                // events, so assigning an unchanged value is a no-op for bindings.
                if (isCommentEnabled == value)
                {
                    return;
                }

                isCommentEnabled = value;
                OnPropertyChanged(nameof(IsCommentEnabled));
            }
        }

        public ICommand SendCommand { get; }

        public string CommentText
        {
            get => commentText;

            set
            {
                // Ordinal comparison, so a change that only alters letter case still counts as a
                // change and notifies.
                if (string.Equals(commentText, value, StringComparison.Ordinal))
                {
                    return;
                }

                commentText = value;
                OnPropertyChanged();
            }
        }

        public FeedTradeItemViewModel TradeCard
        {
            get => tradeCard;

            set
            {
                if (Equals(tradeCard, value))
                {
                    return;
                }

                tradeCard = value;
                OnPropertyChanged();
            }
        }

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
                OnPropertyChanged();
            }
        }

        public bool IsReadyToComment
        {
            get => isReadyToComment;

            set
            {
                if (isReadyToComment == value)
                {
                    return;
                }

                isReadyToComment = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Derived only from IsSendingComment and has no setter; its change notification is raised
        /// by the IsSendingComment setter.
        /// </summary>
        public bool IsAbleToSend => !IsSendingComment;

        public bool IsSendingComment
        {
            get => isSendingComment;
            set
            {
                if (isSendingComment == value)
                {
                    return;
                }
                isSendingComment = value;
                // Without this notification, bindings to IsAbleToSend would keep their old value,
                // because nothing else announces a change to it.
                OnPropertyChanged(nameof(IsAbleToSend));
                OnPropertyChanged(nameof(IsSendingComment));
            }
        }

        public bool ShowTradeCard
        {
            get => showTradeCard;

            set
            {
                if (showTradeCard == value)
                {
                    return;
                }
                showTradeCard = value;
                OnPropertyChanged();
            }
        }

        public bool IsTradeCardVisible
        {
            get => isTradeCardVisible;

            set
            {
                if (isTradeCardVisible == value)
                {
                    return;
                }

                isTradeCardVisible = value;
                OnPropertyChanged();
            }
        }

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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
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
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Rows are matched to incoming models by CommentId, so existing row objects are updated in
        /// place rather than recreated.
        /// </summary>
        public MergebleObservableCollection<CommentItemViewModel> Items { get; } = new MergebleObservableCollection<CommentItemViewModel>();

        /// <summary>
        /// Raised after each non-empty comment batch has been merged.
        /// </summary>
        public Interaction ScrollToBottomInteraction = new Interaction();
        /// <summary>
        /// Raised only after a comment was posted successfully.
        /// </summary>
        public Interaction CommentSentInteraction = new Interaction();
        /// <summary>
        /// Raised on appearing when the screen was opened ready to comment.
        /// </summary>
        public Interaction IsReadyToCommentInteraction = new Interaction();
        /// <summary>
        /// Derives each row's colour from the comment author's user id.
        /// </summary>
        private readonly ColorMapper colorMapper = new ColorMapper();

        /// <summary>
        /// Both key selectors use CommentId. Unknown ids go through CreateViewModel, and ids
        /// already present go through UpdateViewModel.
        /// </summary>
        private readonly OptimisedObservableCollectionMerger<CommentItemViewModel, CommentModel, string> merger;
        private IDisposable commentSubscription;
        private IDisposable historySubscription;
        private IDisposable priceSubscription;

        /// <summary>
        /// tradeId holds an order id instead when isOrder is true, since both queries and both
        /// comment commands receive it.
        /// </summary>
        private string tradeId, currentUserId;
        private bool isOrder;

        public CommentListViewModel(
            ITradeCommentQuery tradeCommentQuery, IOrderCommentQuery orderCommentQuery,
            ICommentOnTradeCommand commentOnTradeCommand, ICommentOnOrderCommand commentOnOrderCommand,
            ISettingsService settingsService, IInstructionHistoryQuery tradeHistoryQuery, IPriceStream priceStream,
            ILikeCommand likeCommand
        )
        {
            this.tradeCommentQuery = tradeCommentQuery;
            this.orderCommentQuery = orderCommentQuery;
            this.commentOnTradeCommand = commentOnTradeCommand;
            this.commentOnOrderCommand = commentOnOrderCommand;
            this.settingsService = settingsService;
            this.tradeHistoryQuery = tradeHistoryQuery;
            this.priceStream = priceStream;

            // The field already defaults to false, so this assignment raises no notification.
            IsCommentEnabled = false;

            SendCommand = new AsyncCommand(OnSendCommand);

            this.SetupActionCommands();
            this.SetupSocialCommands(likeCommand);

            merger = new OptimisedObservableCollectionMerger<CommentItemViewModel, CommentModel, string>(
                existingItem => existingItem.CommentId,
                newModel => newModel.CommentId,
                CreateViewModel,
                UpdateViewModel
            );

            // A placeholder card with no stop or limit price, so bindings have an object to read
            // before any history arrives.
            TradeCard = new FeedTradeItemViewModel
            {
                Trade = new TradeItemViewModel
                {
                    StopPrice = null,
                    LimitPrice = null
                }
            };
        }

        /// <summary>
        /// Copies the navigation values. This must run before the view appears, because
        /// LoadComments, LoadHistory and OnSendCommand all read these fields.
        /// </summary>
        public void Init(NavigationParameter nav)
        {
            tradeId = nav.TradeId;
            isOrder = nav.IsOrder;
            ExecutionProvider = nav.ExecutionProvider;
            IsReadyToComment = nav.IsReadyToComment;
            currentUserId = settingsService.GetCurrentUserId();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Resetting to false here and setting true at the end of this method yields two
            // notifications when the value was already true. Without the reset, the later
            // assignment would be swallowed by the equality guard.
            ShowTradeCard = false;

            // Disposes the previous comment stream so that appearing again does not leave two
            // streams merging into Items.
            commentSubscription?.Dispose();

            LoadComments();
            LoadHistory();
            InitIsReadyToComment();

            ShowTradeCard = true;
            // Hidden until the history stream completes with a trade; the completion handler in
            // LoadHistory shows it again.
            IsTradeCardVisible = false;
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            commentSubscription?.Dispose();
            historySubscription?.Dispose();
            priceSubscription?.Dispose();
            // Runs whenever the card has a market id, even if StartPriceSubscription never ran,
            // for example for orders or closed trades.
            UnsubscribePrices();
        }

        private void InitIsReadyToComment()
        {
            if (!IsReadyToComment)
                return;
            IsReadyToCommentInteraction?.Raise();
        }

        private void LoadComments()
        {
            // The order and trade queries take the same arguments, so only the source differs
            // between the two cases.
            IObservable<IEnumerable<CommentModel>> query;
            if (isOrder)
            {
                query = orderCommentQuery.GetByOrderId(tradeId, ExecutionProvider, null, Direction.Up, 10000);
            }
            else
            {
                query = tradeCommentQuery.GetByTradeId(tradeId, ExecutionProvider, null, Direction.Up, 10000);
            }

            // ObserveOn captures the context current at subscription time, so merges into Items
            // run on the thread that called this method.
            commentSubscription = query
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(items =>
                {
                    // An empty batch is ignored, so rows already shown stay in place instead of
                    // being cleared.
                    if (!items.Any())
                        return;

                    // The batch is handed to the merger oldest first; for example, timestamps 3,
                    // 1, 2 arrive as 1, 2, 3.
                    var sortedItems = items.OrderBy(item => item.Timestamp).ToList();

                    merger.Merge(Items, sortedItems);

                    ScrollToBottomInteraction?.Raise();

                }, OnError);
        }

        #region Trade History

        /// <summary>
        /// Each history emission rebuilds TradeCard from the latest event. Completion of the stream
        /// decides whether the card is shown and whether live prices start.
        /// </summary>
        private void LoadHistory()
        {
            historySubscription?.Dispose();
            historySubscription = tradeHistoryQuery.Get(tradeId, isOrder, ExecutionProvider)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(tradeEvents =>
                {
                    // A null or empty emission keeps whatever card is already shown.
                    if (tradeEvents == null || !tradeEvents.Any())
                        return;

                    // OrderBy is stable, so among events with equal EventTimeUtc the last one in
                    // input order wins; events at times 1 and 2 give the one at 2.
                    var latest = tradeEvents.OrderBy(t => t.EventTimeUtc).Last();

                    // IsCurrentUser compares the event author with the id read in Init, so the
                    // card can tell whether the trade is the current user's own.
                    var tradeItemViewModel = new TradeItemViewModel
                    {
                        CurrentUserId = currentUserId,
                        UserId = latest.UserId,
                        IsCurrentUser = currentUserId == latest.UserId,
                        FirstName = latest.FirstName,
                        FullName = latest.FirstName.ConcatFirstNameLastName(latest.LastName)
                    };
                    tradeItemViewModel.UpdateFromEvent(latest);

                    // A new card object replaces the old one, so bindings see a single TradeCard
                    // change per emission instead of many field changes.
                    TradeCard = new FeedTradeItemViewModel
                    {
                        Trade = tradeItemViewModel,
                        Id = latest.Id,
                        UserId = latest.UserId,
                        FullName = latest.FirstName.ConcatFirstNameLastName(latest.LastName),
                        IsCurrentUser = latest.UserId == currentUserId,
                        EventDescription = latest.EventDescription,
                        EventTimeUtc = latest.EventTimeUtc,
                        LastPhotoUpload = latest.LastPhotoUpload
                    };
                    // The replacement card gets its own appearing call, because the screen's
                    // OnViewAppearing has already run for the old one.
                    TradeCard?.OnViewAppearing();
                }, OnError, () =>
                {
                        // This code runs only on completion. If the history stream never
                        // completes, the card stays hidden and no price stream is opened.
                        if (TradeCard?.Trade == null) return;
                        IsTradeCardVisible = true;
                        // Closed trades and orders keep the prices from their last event and
                        // receive no live updates.
                        if (TradeCard.Trade.IsClosed || isOrder) return;
                        StartPriceSubscription();
                    }
                );
        }

        #endregion

        #region Price Updates

        /// <summary>
        /// Subscribes to the card's market and writes each matching quote into the card's trade. It
        /// is called only from the history completion handler, after TradeCard.Trade is known to be
        /// non-null.
        /// </summary>
        private void StartPriceSubscription()
        {
            // Disposes any earlier price stream so that at most one feeds the card at a time.
            priceSubscription?.Dispose();
            // SelectMany flattens each batch of quotes into single updates. Where keeps only
            // quotes for the card's market and drops null entries through the null-conditional.
            // SubscribeOn moves the subscription work off the calling thread, and ObserveOn brings
            // updates back to the captured context.
            priceSubscription = priceStream.Subscribe(new[] { TradeCard.Trade.MarketId })
                .SelectMany(p => p)
                .Where(p => p?.MarketId == TradeCard.Trade.MarketId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(update =>
                {

                    // These checks run again on the captured context, because the card may have
                    // been replaced or closed between filtering and delivery.
                    if (TradeCard?.Trade == null)
                        return;

                    if (update.MarketId != TradeCard.Trade.MarketId)
                        return;

                    if (TradeCard.Trade.IsClosed)
                        return;

                    // A sell trade is valued at the Buy price and any other direction at Sell.
                    var validPrice = TradeCard.Trade.TradeDirection == EnuTradeDirection.Sell ? update.Buy : update.Sell;
                    // For example, a Sell trade with Buy 1.2001 and Sell 1.1999 gets CurrentPrice
                    // 1.2001, while a Buy trade gets 1.1999.
                    TradeCard.Trade.CurrentPrice = validPrice;

                    // Both sides are stored whatever the direction, so the card can show the full
                    // quote.
                    TradeCard.Trade.SellPrice = update.Sell;
                    TradeCard.Trade.BuyPrice = update.Buy;
                    TradeCard.Trade.PriceId = update.PriceId;
                }, OnError);
        }

        private void UnsubscribePrices()
        {

            // The card has no market id until history has filled it, so there is nothing to
            // unsubscribe yet.
            if (string.IsNullOrEmpty(TradeCard?.Trade?.MarketId))
                return;

            priceStream.Unsubscribe(new[] { TradeCard.Trade.MarketId });
        }

        #endregion

        /// <summary>
        /// Errors from the comment, history and price streams all end here and are discarded. An Rx
        /// error also ends the subscription that raised it.
        /// </summary>
        private void OnError(Exception exception)
        {
        }

        /// <summary>
        /// Sets the identity fields that never change after creation, then lets UpdateViewModel
        /// fill the fields a later merge may refresh.
        /// </summary>
        private CommentItemViewModel CreateViewModel(CommentModel model)
        {
            // Create new view model

            var viewModel = new CommentItemViewModel
            {
                CommentId = model.CommentId,
                MappedColor = colorMapper.GetColor(model.UserId),
                IsDemo = model.IsDemo,
                UserId = model.UserId
            };

            // then update it

            UpdateViewModel(model, viewModel);

            return viewModel;
        }

        private void UpdateViewModel(CommentModel model, CommentItemViewModel vm)
        {
            // TrimEnd removes the trailing space when the last name is empty or null; for example,
            // "Ann" and "" give "Ann".
            var name = $"{model.FirstName} {model.LastName}".TrimEnd();
            // The current user's own comments show the localized "from you" text, while Name still
            // keeps the real name.
            vm.DisplayName = currentUserId != model.UserId ? name : Resources.GroupChatView_FromYou;
            vm.Name = name;
            vm.Text = model.Text;
            vm.Timestamp = model.Timestamp;
            vm.TradeCard = model.TradeCard;
            vm.IsDemo = model.IsDemo;
        }

        /// <summary>
        /// Carries the values Init copies into the view model's fields.
        /// </summary>
        public class NavigationParameter
        {
            public string TradeId { get; set; }
            public bool IsOrder { get; set; }
            public bool IsReadyToComment { get; set; }
            public string ExecutionProvider { get; set; }
        }

        /// <summary>
        /// Posts CommentText to the order or trade, depending on isOrder. On success it clears the
        /// text and reloads the comments; on failure it shows an alert and logs the error.
        /// </summary>
        private async Task OnSendCommand()
        {
            // Re-entry while a send is running is ignored, and so is blank or whitespace-only
            // text, so nothing empty is posted.
            if (IsSendingComment || IsBusy || string.IsNullOrWhiteSpace(CommentText))
                return;
            IsSendingComment = true;
            IsBusy = true;

            try
            {
                if (isOrder)
                {
                    await commentOnOrderCommand
                        .Execute(tradeId, ExecutionProvider, CommentText);
                }
                else
                {
                  await commentOnTradeCommand
                        .Execute(tradeId, ExecutionProvider, CommentText);
                }
                CommentText = string.Empty;
                // Reloads the comments so that the posted comment reaches Items through the same
                // sort-and-merge path as any other comment.
                LoadComments();

                CommentSentInteraction?.Raise();
            }
            catch (Exception ex)
            {
                // The alert is awaited before logging, so the exception is logged only after the
                // user dismisses it.
                await this.DisplayAlert(Resources.AlertMessage_ErrorTitle,
                    Resources.Comments_CouldNotPostComment,
                    Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                IsBusy = false;
                IsSendingComment = false;
                // Cleared after every attempt, success or failure, so the ready-to-comment
                // interaction does not fire on the next appearance unless Init sets the flag
                // again.
                IsReadyToComment = false;
            }
        }

        private static async Task OnPhotoDownload(IUserIdPhoto viewmodel)
        {
            // A null argument returns immediately and no download is attempted.
            if (viewmodel == null)
                return;

            await viewmodel.DownloadPhoto();
        }
    }
}
