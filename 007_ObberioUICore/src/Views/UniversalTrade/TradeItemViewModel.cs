/*
 * Represents one trade or order as a bindable list item for Xamarin.Forms. It holds the trade's
 * state, its owner and its social counters. Every input property raises change notifications for
 * itself and for each display property computed from it, so bound labels refresh without the
 * caller knowing the dependencies. Status text is recalculated by SetStatusInfo whenever one of
 * the four lifecycle flags changes. The constructor reads colours from the running application's
 * resources, so an instance can only be built once Application.Current exists.
 */
using Obberio.Domain;
using System;
using System.Globalization;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Xamarin.Forms;
using Obberio.Domain.Extensions;
using TextResources = Obberio.UI.Core.Resx.Resources;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    /// <summary>
    /// Implements IProfitable so the ToUnrealisedPnl extension can be called on the item itself,
    /// which is how ProfitOrLoss falls back to a live figure.
    /// </summary>
    public class TradeItemViewModel : BaseViewModel, IProfitable
    {
        private string _priceId;
        private int _copiedCounter;
        private int _inverseCount;
        private int _commentCount;
        private int _likeCount;
        private decimal? _sellPrice;
        private decimal? _buyPrice;
        private bool _isShareEnabled = true;
        private bool _isLikeEnabled = true;
        private bool _isInClosedPositionsView;
        private bool _isCurrentUser;
        private bool _showClosedTradeText = true;
        private bool _showBrokerText = true;
        private Color _lossColor;
        private Color _profitColor;
        private Color _zeroColor;
        private Color _bottomLabelColor;
        private string _execProvider;
        private ProductType _productType;
        private string _userId;
        private string _firstName;
        private string _fullName;
        private string _marketName;
        private string _currencyCode;
        private decimal? _currentPrice;
        private string _bottomLabel1;
        private string _bottomLabel2;
        private string _bottomLabel3;
        /// <summary>
        /// Built once per instance from the culture name current at construction. It is used only
        /// for the decimal separator in the missing-price placeholder.
        /// </summary>
        private readonly NumberFormatInfo _numberFormatInfo = new CultureInfo(CultureInfo.CurrentCulture.ToString()).NumberFormat;
        /// <summary>
        /// Starts as NotSet, so IsBuy and IsSell are both false until a direction is assigned.
        /// </summary>
        private EnuTradeDirection _tradeDirection = EnuTradeDirection.NotSet;
        private bool _isClosed;
        private bool _isPartClosed;
        private bool _isOrder;
        private bool _isOrderFilled;
        private bool _isDemo;
        private string _groupId;
        private string _status;
        private bool _isLiveTrade;
        private decimal? _realisedPnl;
        private decimal? _quantity;
        private decimal? _openPrice;
        private string _currentUserId;
        private decimal? _stopPrice;
        private decimal? _limitPrice;
        private decimal? _realisedPoints;

        private DateTime? _closeTimestamp;

        public TradeItemViewModel()
        {
            // Each resource key must exist and hold a Color. Otherwise the indexer or the cast
            // throws and the item cannot be created.
            LossColor = (Color)Application.Current.Resources["LossColor"];
            ProfitColor = (Color)Application.Current.Resources["ProfitColor"];
            ZeroColor = (Color)Application.Current.Resources["InactiveColor"];
            BottomLabelColor = (Color)Application.Current.Resources["CaptionColor"];
        }

        public string PriceId
        {
            get => _priceId;
            set => Set(ref _priceId, value, nameof(PriceId));
        }

        /// <summary>
        /// Empty for the viewer's own trades and when nobody has copied. For example, UserId "a",
        /// CurrentUserId "b" and CopiedCounter 3 give "3". Two null ids compare equal, so the
        /// result is empty then too.
        /// </summary>
        public string CopyText => UserId != CurrentUserId && CopiedCounter > 0 ? $"{CopiedCounter}" : string.Empty;

        public int CopiedCounter
        {
            get => _copiedCounter;
            set
            {
                // The guard keeps repeated assignments of the same count from re-raising the
                // dependent notifications below. All four derived properties read CopiedCounter,
                // so each is notified.
                if (_copiedCounter == value) return;

                _copiedCounter = value;
                OnPropertyChanged(nameof(CopyText));
                OnPropertyChanged(nameof(ShowCopiedCount));
                OnPropertyChanged(nameof(CopiedCountText));
                OnPropertyChanged(nameof(CopiedDisplayText));
                OnPropertyChanged(nameof(CopiedCounter));
            }
        }

        public int InverseCount
        {
            get => _inverseCount;
            set
            {
                // Same pattern as CopiedCounter: an unchanged value stops here, otherwise the
                // visibility flag, label and formatted text are refreshed.
                if (_inverseCount == value) return;

                _inverseCount = value;
                OnPropertyChanged(nameof(ShowInverseCount));
                OnPropertyChanged(nameof(InverseText));
                OnPropertyChanged(nameof(InverseDisplayText));
                OnPropertyChanged(nameof(InverseCount));
            }
        }

        public int CommentCount
        {
            get => _commentCount;
            set
            {
                // An unchanged count returns early; otherwise the three comment-related display
                // properties are re-raised.
                if (_commentCount == value) return;

                _commentCount = value;
                OnPropertyChanged(nameof(ShowCommentCount));
                OnPropertyChanged(nameof(CommentText));
                OnPropertyChanged(nameof(CommentDisplayText));
                OnPropertyChanged(nameof(CommentCount));
            }
        }

        public int LikeCount
        {
            get => _likeCount;
            set
            {
                // Only the label and formatted text depend on the like count, so only those two
                // are re-raised with it.
                if (_likeCount == value) return;

                _likeCount = value;

                OnPropertyChanged(nameof(LikeText));
                OnPropertyChanged(nameof(LikeDisplayText));
                OnPropertyChanged(nameof(LikeCount));
            }
        }

        public decimal? SellPrice
        {
            get => _sellPrice;
            set => Set(ref _sellPrice, value, nameof(SellPrice));
        }

        public decimal? BuyPrice
        {
            get => _buyPrice;
            set => Set(ref _buyPrice, value, nameof(BuyPrice));
        }

        public bool ShowCopiedCount => CopiedCounter > 0;

        public bool ShowInverseCount => InverseCount > 0;

        public bool ShowCommentCount => CommentCount > 0;

        public bool IsShareEnabled
        {
            get => _isShareEnabled;
            set => Set(ref _isShareEnabled, value, nameof(IsShareEnabled));
        }

        public bool IsLikeEnabled
        {
            get => _isLikeEnabled;
            set => Set(ref _isLikeEnabled, value, nameof(IsLikeEnabled));
        }

        public bool IsInClosedPositionsView
        {
            get => _isInClosedPositionsView;
            set => Set(ref _isInClosedPositionsView, value, nameof(IsInClosedPositionsView));
        }

        public bool IsCurrentUser
        {
            get => _isCurrentUser;
            set
            {
                // DisplayName switches between the "you" text and FirstName. ClosedTradeText
                // embeds DisplayName, so both need refreshing along with the inverse flag.
                if (_isCurrentUser == value) return;

                _isCurrentUser = value;
                OnPropertyChanged(nameof(IsNotCurrentUser));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(ClosedTradeText));
                OnPropertyChanged(nameof(IsCurrentUser));
            }
        }

        public bool IsNotCurrentUser => !IsCurrentUser;

        public bool ShowClosedTradeText
        {
            get => _showClosedTradeText;
            set
            {
                // Hiding the closed-trade text makes ClosedTradeText return an empty string, so
                // the getter must be re-read.
                if (_showClosedTradeText == value) return;

                _showClosedTradeText = value;
                OnPropertyChanged(nameof(ClosedTradeText));
                OnPropertyChanged(nameof(ShowClosedTradeText));
            }
        }

        public bool ShowBrokerText
        {
            get => _showBrokerText;
            set => Set(ref _showBrokerText, value, nameof(ShowBrokerText));
        }

        public Color LossColor
        {
            get => _lossColor;
            set => Set(ref _lossColor, value, nameof(LossColor));
        }

        public Color ProfitColor
        {
            get => _profitColor;
            set => Set(ref _profitColor, value, nameof(ProfitColor));
        }

        public Color ZeroColor
        {
            get => _zeroColor;
            set => Set(ref _zeroColor, value, nameof(ZeroColor));
        }

        public Color BottomLabelColor
        {
            get => _bottomLabelColor;
            set => Set(ref _bottomLabelColor, value, nameof(BottomLabelColor));
        }

        public string ExecutionProvider
        {
            get => _execProvider;
            set => Set(ref _execProvider, value, nameof(ExecutionProvider));
        }

        public ProductType ProductType
        {
            get => _productType;
            set => Set(ref _productType, value, nameof(ProductType));
        }

        public string UserId
        {
            get => _userId;
            set
            {
                // Set is relied on to return false when the value is unchanged, which skips the
                // extra notification. CopyText compares UserId with CurrentUserId.
                if (!Set(ref _userId, value, nameof(UserId))) return;
                OnPropertyChanged(nameof(CopyText));
            }
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                // FirstName is the DisplayName shown for other users, and it is also formatted
                // into ClosedTradeText.
                if (!Set(ref _firstName, value, nameof(FirstName))) return;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(ClosedTradeText));
            }
        }

        public string FullName
        {
            get => _fullName;
            set
            {
                // The avatar abbreviation is derived from FullName, so it is re-raised whenever
                // the name changes.
                if (!Set(ref _fullName, value, nameof(FullName))) return;
                OnPropertyChanged(nameof(UserAbbreviation));
            }
        }

        public string UserAbbreviation => FullName.CreateAvatarAbbreviation();

        public string MarketName
        {
            get => _marketName;
            set => Set(ref _marketName, value, nameof(MarketName));
        }

        public string CurrencyCode
        {
            get => _currencyCode;
            set => Set(ref _currencyCode, value, nameof(CurrencyCode));
        }

        public decimal? CurrentPrice
        {
            get => _currentPrice;
            set
            {
                // A new live price can change the unrealised result, and therefore the profit/loss
                // sentence as well as the shown price.
                if (!Set(ref _currentPrice, value, nameof(CurrentPrice))) return;
                OnPropertyChanged(nameof(CurrentPriceDisplay));
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged(nameof(ClosedTradeText));
            }
        }

        /// <summary>
        /// Reads the backing field directly. The format keeps one to six decimals and at least one
        /// integer digit: 1.2345678 shows as "1.234568" and 5 shows as "5.0". A missing price shows
        /// as "-.--" or "-,--", depending on the culture's separator.
        /// </summary>
        public string CurrentPriceDisplay => _currentPrice != null
            ? $"{_currentPrice.Value:#0.0#####}"
            : $"-{_numberFormatInfo.NumberDecimalSeparator}--";

        public string BottomLabel1
        {
            get => _bottomLabel1;
            set => Set(ref _bottomLabel1, value, nameof(BottomLabel1));
        }

        public string BottomLabel2
        {
            get => _bottomLabel2;
            set => Set(ref _bottomLabel2, value, nameof(BottomLabel2));
        }

        public string BottomLabel3
        {
            get => _bottomLabel3;
            set => Set(ref _bottomLabel3, value, nameof(BottomLabel3));
        }

        public string StatusLabel => IsDemo ? TextResources.UniversalTrade_DemoAccount_Description : TextResources.UniversalTrade_Status_Description;

        public EnuTradeDirection TradeDirection
        {
            get => _tradeDirection;
            set
            {
                // Both IsBuy and IsSell are recomputed from the direction, so both are raised
                // together.
                if (_tradeDirection == value) return;

                _tradeDirection = value;
                OnPropertyChanged(nameof(IsBuy));
                OnPropertyChanged(nameof(IsSell));
                OnPropertyChanged(nameof(TradeDirection));
            }
        }

        public bool IsBuy => TradeDirection == EnuTradeDirection.Long;

        public bool IsSell => TradeDirection == EnuTradeDirection.Short;

        public bool IsClosed
        {
            get => _isClosed;
            set
            {
                if (_isClosed == value) return;

                // Switches the price caption between exit and live. SetStatusInfo runs last so
                // Status sees the new flag value.
                _isClosed = value;
                OnPropertyChanged(nameof(LiveOrClosePriceText));
                OnPropertyChanged(nameof(IsClosed));

                SetStatusInfo();
            }
        }

        public bool IsPartClosed
        {
            get => _isPartClosed;
            set
            {
                // SetStatusInfo runs after the field is stored because part-closed has the highest
                // priority in the status order.
                if (_isPartClosed == value) return;

                _isPartClosed = value;
                OnPropertyChanged(nameof(IsPartClosed));

                SetStatusInfo();
            }
        }

        public bool IsOrder
        {
            get => _isOrder;
            set
            {
                if (_isOrder == value) return;

                // Orders show no profit or loss, use the trigger caption instead of the entry
                // caption, and take the filled/cancelled branch of ClosedTradeText. All three
                // therefore change with this flag, followed by the status.
                _isOrder = value;
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged(nameof(ClosedTradeText));
                OnPropertyChanged(nameof(EntryPriceText));
                OnPropertyChanged(nameof(IsOrder));

                SetStatusInfo();
            }
        }

        public bool IsOrderFilled
        {
            get => _isOrderFilled;
            set
            {
                // Decides between the filled text and the cancelled-order text for orders, and can
                // set Status to filled.
                if (_isOrderFilled == value) return;

                _isOrderFilled = value;
                OnPropertyChanged(nameof(ClosedTradeText));
                OnPropertyChanged(nameof(IsOrderFilled));

                SetStatusInfo();
            }
        }

        public bool IsDemo
        {
            get => _isDemo;
            set
            {
                if (_isDemo == value) return;

                // Only StatusLabel reads IsDemo, choosing the demo-account caption over the normal
                // status caption.
                _isDemo = value;
                OnPropertyChanged(nameof(StatusLabel));
                OnPropertyChanged(nameof(IsDemo));
            }
        }

        public string GroupId
        {
            get => _groupId;
            set => Set(ref _groupId, value, nameof(GroupId));
        }

        public string Status
        {
            get => _status;
            set => Set(ref _status, value, nameof(Status));
        }

        /// <summary>
        /// When the trade was closed or the order cancelled; null while it is open.
        /// </summary>
        public DateTime? CloseTimestamp
        {
            get => _closeTimestamp;
            set => Set(ref _closeTimestamp, value, nameof(CloseTimestamp));
        }

        public bool IsLiveTrade
        {
            get => _isLiveTrade;
            set => Set(ref _isLiveTrade, value, nameof(IsLiveTrade));
        }

        public decimal? RealisedPnl
        {
            get => _realisedPnl;
            set
            {
                // A realised figure takes precedence over the live one in ProfitOrLoss, so the
                // profit and closed-trade text follow it.
                if (!Set(ref _realisedPnl, value, nameof(RealisedPnl))) return;
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged(nameof(ClosedTradeText));
            }
        }

        /// <summary>
        /// Orders always yield null. Otherwise a stored realised value wins, even 0, and only a
        /// null realised value falls back to ToUnrealisedPnl with the open and current prices.
        /// </summary>
        public decimal? ProfitOrLoss => IsOrder ? (decimal?)null : RealisedPnl ?? this.ToUnrealisedPnl(OpenPrice, CurrentPrice);

        public decimal? Quantity
        {
            get => _quantity;
            set => Set(ref _quantity, value, nameof(Quantity));
        }

        /// <summary>
        /// Plain auto-properties: changing these after binding raises no notification.
        /// </summary>
        public decimal? QuantityConversionFactor { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? OpenPrice
        {
            get => _openPrice;
            set
            {
                // The open price feeds the unrealised fallback in ProfitOrLoss, so both dependants
                // are re-raised.
                if (!Set(ref _openPrice, value, nameof(OpenPrice))) return;
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged(nameof(ClosedTradeText));
            }
        }

        /// <summary>
        /// Plain auto-properties with no change notification.
        /// </summary>
        public string MarketId { get; set; }

        public string Id { get; set; }

        public string EntryPriceText => IsOrder ? TextResources.UniversalTrade_Trigger_Description : TextResources.UniversalTrade_Entry_Description;

        public string LiveOrClosePriceText => IsClosed ? TextResources.UniversalTrade_ExitPrice_Description : TextResources.UniversalTrade_LivePrice_Description;

        public string CurrentUserId
        {
            get => _currentUserId;
            set
            {
                // CopyText hides the copy count when this id equals the trade's UserId, so it is
                // re-raised when either id changes.
                if (!Set(ref _currentUserId, value, nameof(CurrentUserId))) return;
                OnPropertyChanged(nameof(CopyText));
            }
        }

        public decimal? StopPrice
        {
            get => _stopPrice;
            set => Set(ref _stopPrice, value, nameof(StopPrice));
        }

        public decimal? LimitPrice
        {
            get => _limitPrice;
            set => Set(ref _limitPrice, value, nameof(LimitPrice));
        }

        /// <summary>
        /// The current user sees the "you" resource text; any other user sees FirstName, which may
        /// be null.
        /// </summary>
        public string DisplayName => IsCurrentUser ? TextResources.PositionView_You : FirstName;
        public decimal? RealisedPoints
        {
            get => _realisedPoints;
            set
            {
                // Returns early when the value is unchanged; otherwise the points text and the
                // sentence that embeds it are refreshed.
                if (!Set(ref _realisedPoints, value, nameof(RealisedPoints)))
                    return;

                OnPropertyChanged(nameof(RealisedPointsText));
                OnPropertyChanged(nameof(ClosedTradeText));
            }
        }

        /// <summary>
        /// Positive values get an explicit plus sign: 12.5 gives "+12.5". Negatives already carry
        /// their minus: -3 gives "-3". Null is not greater than zero and interpolates to an empty
        /// string.
        /// </summary>
        public string RealisedPointsText => RealisedPoints > 0 ? $"+{RealisedPoints}" : $"{RealisedPoints}";

        public string ClosedTradeText
        {
            get
            {
                var baseClosedString = string.Empty;

                // When the sentence is hidden, the empty string is returned before any branch is
                // evaluated.
                if (!ShowClosedTradeText)
                    return baseClosedString;

                // Uses the backing field, which always matches IsOrder. For orders only
                // IsOrderFilled matters: any order not marked filled is formatted with the
                // cancelled-order template and the display name.
                if (_isOrder)
                {

                    baseClosedString = IsOrderFilled ? TextResources.UniversalTrade_Status_Filled : string.Format(TextResources.TradeActionButton_ClosedTradeCancelledOrderText, DisplayName);

                }
                else
                {
                    // Compares the derived ProfitOrLoss, not RealisedPnl. For example, a loss of
                    // -40 with RealisedPoints -8 for the current user fills the loss template with
                    // the "you" text and "-8".
                    if (ProfitOrLoss != null && ProfitOrLoss > 0)
                    {
                        baseClosedString = string.Format(TextResources.TradeActionButton_ClosedTradeProfitText, DisplayName, RealisedPointsText);
                    }
                    else if (ProfitOrLoss != null && ProfitOrLoss < 0)
                    {
                        baseClosedString = string.Format(TextResources.TradeActionButton_ClosedTradeLossText, DisplayName, RealisedPointsText);
                    }
                    else
                    {
                        // Exactly zero uses the break-even template with the name only. A null
                        // result, such as when prices are missing, uses the generic closed
                        // template with the points text only.
                        baseClosedString = ProfitOrLoss != null ? string.Format(TextResources.TradeActionButton_ClosedTradeEvenText, DisplayName) : string.Format(TextResources.TradeActionButton_ClosedTradeText, RealisedPointsText);
                    }
                }
                return baseClosedString;
            }
        }

        /// <summary>
        /// Status follows a fixed priority: part-closed, then closed (shown as cancelled for
        /// orders), then filled, then pending for orders or open for trades. For example, IsClosed
        /// and IsOrderFilled both true on an order gives cancelled, not filled. Each flag setter
        /// calls this after storing its value, so the result does not depend on the order the flags
        /// are assigned.
        /// </summary>
        public void SetStatusInfo()
        {
            if (IsPartClosed)
            {
                Status = TextResources.UniversalTrade_Status_PartClosed;
                return;
            }

            if (IsClosed)
            {
                Status = IsOrder ? TextResources.UniversalTrade_Status_Cancelled : TextResources.UniversalTrade_Status_Closed;
                return;
            }

            if (IsOrderFilled)
            {
                Status = TextResources.UniversalTrade_Status_Filled;
                return;
            }

            Status = IsOrder ? TextResources.UniversalTrade_Status_Pending : TextResources.UniversalTrade_Status_Open;
        }

        /// <summary>
        /// Singular only for exactly one; zero and larger counts use the plural. A negative count
        /// falls into the singular branch because it is not over 1. The three label properties
        /// below follow the same rule.
        /// </summary>
        public string CopiedCountText => CopiedCounter == 0
            ? $"{TextResources.UniversalTrade_CopyPluralText}"
            : CopiedCounter <= 1
                ? $"{TextResources.UniversalTrade_CopyText}"
                : $"{TextResources.UniversalTrade_CopyPluralText}";

        public string InverseText => InverseCount == 0
            ? $"{TextResources.UniversalTrade_InversesTextLabel}"
            : InverseCount <= 1
                ? $"{TextResources.UniversalTrade_InverseTextLabel}"
                : $"{TextResources.UniversalTrade_InversesTextLabel}";

        public string CommentText => CommentCount == 0
            ? $"{TextResources.UniversalTrade_CommentsText}"
            : CommentCount <= 1
                ? $"{TextResources.UniversalTrade_CommentText}"
                : $"{TextResources.UniversalTrade_CommentsText}";

        public string LikeText => LikeCount == 0
            ? $"{TextResources.UniversalTrade_LikesText}"
            : LikeCount <= 1
                ? $"{TextResources.UniversalTrade_LikeText}"
                : $"{TextResources.UniversalTrade_LikesText}";

        /// <summary>
        /// Builds a new FormattedString on every read: the count in bold 15-point text with a
        /// trailing space, then the label. The null-coalesce keeps a missing resource string from
        /// producing a null span text.
        /// </summary>
        public FormattedString CopiedDisplayText => new FormattedString
        {
            Spans =
                {
                    new Span
                    {
                        Text = $"{CopiedCounter} ",
                        FontSize = 15,
                        FontAttributes = FontAttributes.Bold
                    },
                    new Span
                    {
                        Text = CopiedCountText ?? string.Empty
                    },
                }
        };

        /// <summary>
        /// Same two-span layout as CopiedDisplayText, built from the inverse count and label.
        /// </summary>
        public FormattedString InverseDisplayText => new FormattedString
        {
            Spans =
            {
                new Span
                {
                    Text = $"{InverseCount} ",
                    FontSize = 15,
                    FontAttributes = FontAttributes.Bold
                },
                new Span
                {
                    Text = InverseText ?? string.Empty
                },
            }
        };

        /// <summary>
        /// Same two-span layout, built from the comment count and label; re-read whenever
        /// CommentCount changes.
        /// </summary>
        public FormattedString CommentDisplayText => new FormattedString
        {
            Spans =
            {
                new Span
                {
                    Text = $"{CommentCount} ",
                    FontSize = 15,
                    FontAttributes = FontAttributes.Bold
                },
                new Span
                {
                    Text = CommentText ?? string.Empty
                },
            }
        };

        /// <summary>
        /// Same two-span layout, built from the like count and label; re-read whenever LikeCount
        /// changes.
        /// </summary>
        public FormattedString LikeDisplayText => new FormattedString
        {
            Spans =
            {
                new Span
                {
                    Text = $"{LikeCount} ",
                    FontSize = 15,
                    FontAttributes = FontAttributes.Bold
                },
                new Span
                {
                    Text = LikeText ?? string.Empty
                }
            }
        };
    }
}
