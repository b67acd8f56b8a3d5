/*
 * Chat-row view model for a trade event message: it holds the trade status, event time,
 * description, linked trade item and copy, comment and like counters, and exposes formatted
 * strings built from them for binding. Each setter returns early when the value is unchanged;
 * otherwise it stores the value and raises change notifications for every derived property that
 * reads it, then for the property itself. TradeMessage is built from DisplayName and
 * EventDescription, so a status change must refresh both. Properties that read Trade assume Trade
 * has been assigned first.
 */
using System;
using System.Linq;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class TradeMessageViewModel : BaseMessageViewModel
    {
        /// <summary>
        /// DisplayName and TradeMessage both depend on the status, so both are re-announced along
        /// with it.
        /// </summary>
        public EnuTradeStatus TradeStatus
        {
            get => _tradeStatus; set
            {
                if (_tradeStatus == value)
                    return;

                _tradeStatus = value;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(TradeMessage));
                OnPropertyChanged(nameof(TradeStatus));
            }
        }
        public DateTime EventTimeUtc
        {
            get => _eventTimeUtc; set
            {
                if (DateTime.Equals(_eventTimeUtc, value))
                    return;

                _eventTimeUtc = value;
                OnPropertyChanged(nameof(EventTimeDisplay));
                OnPropertyChanged(nameof(EventTimeUtc));
            }
        }
        /// <summary>
        /// Converts the stored UTC time to the local zone and renders 24-hour hours and minutes,
        /// e.g. 14:05.
        /// </summary>
        public string EventTimeDisplay => EventTimeUtc.ToLocalTime().ToString("HH:mm");

        /// <summary>
        /// Declared with new, so code holding a base-typed reference gets the base property
        /// instead. Another user's name takes a possessive form only for Closed; the current user
        /// gets the FromYour resource only for ClosedByUser, otherwise FromYou.
        /// </summary>
        public new string DisplayName
        {
            get
            {
                if (!IsFromCurrentUser)
                {
                    if (TradeStatus == EnuTradeStatus.Closed)
                        return GetPossessive(From);

                    return From;
                }

                if (TradeStatus == EnuTradeStatus.ClosedByUser)
                    return Resources.GroupChatView_FromYour;

                return Resources.GroupChatView_FromYou;
            }
        }

        public string EventDescription
        {
            get => _eventDescription;
            set
            {
                if (string.Equals(_eventDescription, value, StringComparison.Ordinal))
                    return;

                _eventDescription = value;
                OnPropertyChanged(nameof(TradeMessage));
                OnPropertyChanged(nameof(EventDescription));
            }
        }

        /// <summary>
        /// Plain concatenation with no separator, so any spacing must come from EventDescription;
        /// e.g. From "Anna", status Closed, description " closed a trade" gives "Anna's closed a
        /// trade".
        /// </summary>
        public string TradeMessage => $"{DisplayName}{EventDescription}";

        /// <summary>
        /// Equals here is object.Equals, so reference or overridden equality decides whether the
        /// three Trade-dependent properties are refreshed.
        /// </summary>
        public TradeItemViewModel Trade
        {
            get => _trade; set
            {
                if (Equals(_trade, value))
                    return;

                _trade = value;
                OnPropertyChanged(nameof(AccountDescription));
                OnPropertyChanged(nameof(ShowCopiedCount));
                OnPropertyChanged(nameof(CopyText));
                OnPropertyChanged(nameof(Trade));
            }
        }

        public DeTradeMsg TradeMsg { get; set; }

        /// <summary>
        /// Reads Trade.IsDemo, so Trade must be set before this is read.
        /// </summary>
        public string AccountDescription
        {
            get
            {
                if (Trade.IsDemo)
                    return Resources.UniversalTrade_DemoAccount_Description;

                return Resources.UniversalTrade_LiveAccount_Description;
            }
        }

        public int CopiedCounter
        {
            get => _copiedCounter; set
            {
                if (_copiedCounter == value)
                    return;

                _copiedCounter = value;
                OnPropertyChanged(nameof(CopiedCountText));
                OnPropertyChanged(nameof(ShowCopiedCount));
                OnPropertyChanged(nameof(CopyText));
                OnPropertyChanged(nameof(CopiedCounter));
            }
        }

        /// <summary>
        /// The singular resource applies only to exactly 1; 0 and larger counts take the plural
        /// resource, e.g. 0 gives "0 " followed by the plural text.
        /// </summary>
        public string CopiedCountText
        {
            get
            {
                if (CopiedCounter == 1)
                    return $"{CopiedCounter} {Resources.UniversalTrade_CopyText}";

                return $"{CopiedCounter} {Resources.UniversalTrade_CopyPluralText}";
            }
        }

        public bool ShowCopiedCount
        {
            get
            {
                // True only on the current user's own trade with at least one copy; CopyText
                // covers the opposite owner case, so the two never both show a count.
                return Trade.UserId == Trade.CurrentUserId && CopiedCounter > 0;
            }
        }

        public string CopyText
        {
            get
            {
                // Empty for the owner's own trade or a non-positive count; e.g. counter 3 on
                // another user's trade gives "3", while on one's own trade it gives "" and
                // ShowCopiedCount is true instead.
                if (Trade.UserId == Trade.CurrentUserId || CopiedCounter <= 0)
                    return string.Empty;

                return $"{CopiedCounter}";
            }
        }

        public int CommentCount
        {
            get => _commentCount; set
            {
                if (_commentCount == value)
                    return;

                _commentCount = value;
                OnPropertyChanged(nameof(CommentText));
                OnPropertyChanged(nameof(CommentCount));
            }
        }

        public string CommentText
        {
            get
            {
                // Zero or negative yields an empty string so no count is displayed.
                if (CommentCount <= 0)
                    return string.Empty;

                return $"{CommentCount}";
            }
        }

        public int LikeCount
        {
            get => _likeCount; set
            {
                if (_likeCount == value)
                    return;

                _likeCount = value;
                OnPropertyChanged(nameof(LikeText));
                OnPropertyChanged(nameof(LikeCount));
            }
        }

        public string LikeText
        {
            get
            {
                // Same rule as CommentText: 0 or less gives "", 5 gives "5".
                if (LikeCount <= 0)
                    return string.Empty;

                return $"{LikeCount}";
            }
        }

        /// <summary>
        /// Tests the last character of name but builds the result from From; DisplayName passes
        /// From, so they agree: "James" becomes "James'", "Anna" becomes "Anna's". Only lowercase s
        /// matches, so "JAMES" becomes "JAMES's".
        /// </summary>
        private string GetPossessive(string name)
        {
            if (name.ToCharArray().Last() == 's')
                return $"{From}'";

            return $"{From}'s";
        }

        private EnuTradeStatus _tradeStatus;
        private DateTime _eventTimeUtc;
        private string _eventDescription;

        private TradeItemViewModel _trade;
        /// <summary>
        /// The counters start at 0, so CommentText and LikeText start empty and no copy count is
        /// shown until one is set.
        /// </summary>
        private int _copiedCounter, _commentCount, _likeCount;
    }
}
