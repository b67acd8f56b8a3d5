/*
 * Feed entry view model that wraps one trade with copy, comment and like counters and turns them
 * into display strings. Each setter does nothing when the value is unchanged. Otherwise it stores
 * the value and announces the derived text property before the raw one, so bound views refresh
 * both. Appearing and disappearing events run the base handling first, then go on to the wrapped
 * trade.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Groups.List
{
    /// <inheritdoc />
    public class FeedTradeItemViewModel : BaseFeedItemViewModel
    {
        private TradeItemViewModel _trade;
        public TradeItemViewModel Trade
        {
            get => _trade;
            set
            {
                // The static Equals handles null on either side, so assigning null when the trade
                // is already null raises no notifications.
                if (Equals(this._trade, value))
                {
                    return;
                }

                this._trade = value;
                // AccountDescription is computed from Trade, so it must be re-announced whenever
                // the trade is replaced.
                this.OnPropertyChanged(nameof(AccountDescription));
                OnPropertyChanged(nameof(Trade));
            }
        }
        private int _copiedCounter;

        public int CopiedCounter
        {
            get => this._copiedCounter;
            set
            {
                if (this._copiedCounter == value)
                {
                    return;
                }
                this._copiedCounter = value;
                this.OnPropertyChanged(nameof(CopyText));
                OnPropertyChanged(nameof(CopiedCounter));
            }
        }

        /// <summary>
        /// A count of zero or less gives an empty string, which hides the counter: 3 gives "3" and
        /// 0 gives "".
        /// </summary>
        public string CopyText => CopiedCounter > 0 ? $"{CopiedCounter}" : string.Empty;

        private int _commentCount;

        public int CommentCount
        {
            get => this._commentCount;
            set
            {
                if (this._commentCount == value)
                {
                    return;
                }
                this._commentCount = value;
                this.OnPropertyChanged(nameof(CommentText));
                OnPropertyChanged(nameof(CommentCount));
            }
        }

        public string CommentText => CommentCount > 0 ? $"{CommentCount}" : string.Empty;

        private int _likeCount;

        public int LikeCount
        {
            get => this._likeCount;
            set
            {
                if (this._likeCount == value)
                {
                    return;
                }
                this._likeCount = value;
                this.OnPropertyChanged(nameof(LikeText));
                OnPropertyChanged(nameof(LikeCount));
            }
        }

        public string LikeText => LikeCount > 0 ? $"{LikeCount}" : string.Empty;

        /// <summary>
        /// Gives the live-account text when the trade is not demo, and the demo text otherwise.
        /// </summary>
        public string AccountDescription =>
            !Trade.IsDemo
                ? Resources.UniversalTrade_LiveAccount_Description
                : Resources.UniversalTrade_DemoAccount_Description;

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The null-conditional skips forwarding when no trade has been set.
            Trade?.OnViewAppearing();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            Trade?.OnViewDisappearing();
        }
    }
}
