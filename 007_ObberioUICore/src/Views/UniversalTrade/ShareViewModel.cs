/*
 * Loads the feed history of one trade or order when the view appears, turns its latest event into
 * a trade card, and, once that history stream completes for an open trade that is not an order,
 * keeps the card's quotes current from a live price stream. Init must run first, because it sets
 * the id, kind and provider the history query uses. Sharing takes two steps: ShareCommand only
 * raises IsExporting, and ExportCommand then receives image bytes, writes them to a PNG in the
 * cache directory and opens the share sheet. Both subscriptions are disposed when the view
 * disappears.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.Enums;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Groups.List;
using Obberio.UI.Core.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public class ShareViewModel : BaseViewModel
    {
        // Properties

        private FeedTradeItemViewModel _tradeCard;

        public ICommand ShareCommand { get; }

        public ICommand ExportCommand { get; }

        public bool IsNotWhiteLabel => !AppConfig.Settings.IsWhiteLabel;

        public FeedTradeItemViewModel TradeCard
        {
            get => _tradeCard;
            set
            {
                // Assigning the same card again raises no PropertyChanged, so bindings are not
                // refreshed needlessly.
                if (Equals(_tradeCard, value))
                {
                    return;
                }

                _tradeCard = value;
                OnPropertyChanged(nameof(TradeCard));
            }
        }

        private bool _isExporting;

        public bool IsExporting
        {
            get => _isExporting;
            set
            {
                if (_isExporting == value)
                {
                    return;
                }

                _isExporting = value;
                OnPropertyChanged(nameof(IsExporting));
            }
        }

        // Constructor

        private readonly IInstructionHistoryQuery instructionHistoryQuery;
        private readonly IPriceStream priceStream;

        public ShareViewModel(
            IInstructionHistoryQuery instructionHistoryQuery
            , IPriceStream priceStream
        )
        {
            this.instructionHistoryQuery = instructionHistoryQuery;
            this.priceStream = priceStream;
            // ShareCommand runs synchronously, while ExportCommand is awaited and takes the image
            // bytes as its parameter.
            ShareCommand = new Xamarin.Forms.Command(OnShareCommand);
            ExportCommand = new AsyncCommand<byte[]>(OnExportCommand);
        }

        // Methods

        private string executionProvider;
        private bool isOrder;
        private string instructionId;

        public void Init(NavParameter parameter)
        {
            executionProvider = parameter.ExecutionProvider;
            // An empty but non-null OrderId is still picked as the id by the next line, while
            // isOrder stays false here.
            isOrder = !String.IsNullOrEmpty(parameter.OrderId);
            instructionId = parameter.OrderId ?? parameter.TradeId;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Each appearance starts a new history subscription and overwrites the field.
            GetInstruction();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            
            // The null checks are needed because the price subscription exists only if the history
            // completed for an open trade.
            priceSubscription?.Dispose();
            historySubscription?.Dispose();
        }

        private IDisposable historySubscription;

        private void GetInstruction()
        {
            // ObserveOn captures the context current at this call, so card updates run on the
            // thread that raised the appearing event.
            historySubscription = instructionHistoryQuery.Get(instructionId, isOrder, executionProvider)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(feedEvents =>
                    {
                        // An empty or null batch leaves any card built earlier in place.
                        if (feedEvents == null || !feedEvents.Any())
                        {
                            return;
                        }

                        // Only the newest event by EventTimeUtc is used, so with three events the
                        // latest of the three defines the whole card.
                        var lastFeedEvent = feedEvents.OrderBy(t => t.EventTimeUtc).Last();
                        var tradeModel = new TradeItemViewModel
                        {
                            CurrentUserId = "",
                            UserId = lastFeedEvent.UserId,
                            IsCurrentUser = false,
                            FirstName = lastFeedEvent.FirstName,
                            FullName = lastFeedEvent.FirstName.ConcatFirstNameLastName(lastFeedEvent.LastName)

                        };
                        tradeModel.UpdateFromEvent(lastFeedEvent);
                        TradeCard = new FeedTradeItemViewModel
                        {
                            Trade = tradeModel,
                            Id = lastFeedEvent.Id,
                            UserId = lastFeedEvent.UserId,
                            FullName = lastFeedEvent.FirstName.ConcatFirstNameLastName(lastFeedEvent.LastName),
                            IsCurrentUser = false,
                            EventDescription = lastFeedEvent.EventDescription,
                            EventTimeUtc = lastFeedEvent.EventTimeUtc,
                            LastPhotoUpload = lastFeedEvent.LastPhotoUpload
                        };
                        // Each rebuilt card gets its own appearing call.
                        TradeCard?.OnViewAppearing();
                    },
                    _ =>
                    {
                    },
                    () =>
                    {
                        // Prices are requested only after the history stream completes, and only
                        // for a card that has a trade that is neither closed nor an order.
                        if (TradeCard?.Trade == null)
                        {
                            return;
                        }

                        if (TradeCard.Trade.IsClosed)
                        {
                            return;
                        }

                        if (TradeCard.Trade.IsOrder)
                        {
                            return;
                        }

                        GetPrices();
                    });
        }

        private IDisposable priceSubscription;
        
        private void GetPrices()
        {
            // Subscribes for a single market, flattens each batch into single updates and drops
            // those for any other market.
            priceSubscription = priceStream
                .Subscribe(new[] { TradeCard.Trade.MarketId }).SelectMany(p => p)
                .Where(p => p != null && p.MarketId == TradeCard?.Trade?.MarketId)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(update =>
                    {
                        if (TradeCard?.Trade == null)
                        {
                            return;
                        }

                        // Checked again after ObserveOn, because the card may be replaced between
                        // filtering and delivery.
                        if (update.MarketId != TradeCard.Trade.MarketId)
                        {
                            return;
                        }

                        if (TradeCard.Trade.IsClosed)
                        {
                            return;
                        }

                        // A sell position is shown at the buy quote and anything else at the sell
                        // quote, while both quotes are still stored on the trade.
                        decimal? displayPrice = TradeCard.Trade.TradeDirection == EnuTradeDirection.Sell
                            ? update.Buy
                            : update.Sell;
                        TradeCard.Trade.CurrentPrice = displayPrice;
                        TradeCard.Trade.SellPrice = update.Sell;
                        TradeCard.Trade.BuyPrice = update.Buy;
                        // PriceId is stored together with the quotes it came with.
                        TradeCard.Trade.PriceId = update.PriceId;
                    },
                    _ =>
                    {
                    });
        }

        private void OnShareCommand()
        {
            // Stops overlapping taps while a share is already being started.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                // Only raises the flag; the bytes to share arrive separately through
                // ExportCommand.
                IsExporting = true;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnExportCommand(byte[] data)
        {
            try
            {
                // The name is built from provider and id, so provider "A" and id "42" give
                // "A_42.png", and sharing the same instruction again overwrites that file.
                var file = executionProvider + "_" + instructionId + ".png";
                var filePath = Path.Combine(FileSystem.CacheDirectory, file);
                File.WriteAllBytes(filePath, data);

                await Share.RequestAsync(new ShareFileRequest
                {
                    Title = Resources.Share_LinkMessage,
                    File = new ShareFile(filePath)
                });

                IsExporting = false;
            }
            catch (NullReferenceException)
            {
                //ignore
            }
            catch (Exception ex)
            {
                // Any other failure is logged and swallowed, so the command never throws to its
                // caller.
                ex.Log();
            }
            finally
            {
                // Runs on success and on every caught failure, so the export state is always
                // cleared.
                IsExporting = false;
            }
        }

        /// <summary>
        /// Carries either a trade id or an order id; when OrderId is not null it wins over TradeId.
        /// </summary>
        public class NavParameter
        {
            public string ExecutionProvider { get; set; }
            public string TradeId { get; set; }
            public string OrderId { get; set; }
        }
    }
}
