/*
 * Holds one activity-feed entry for data binding. Each settable property except Id raises
 * PropertyChanged only when the new value differs from the stored one, and Id raises no notice at
 * all. UserAbbreviation and DisplayName are computed on every read and have no backing field, so
 * the setters of the properties they depend on also raise notices for them. Social starts as a new
 * TradeSocialViewModel, while Trade and EventDescription start null.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using Obberio.UI.Core.Resx;
using Xamarin.Forms.Internals;
using Obberio.UI.Core.Queries;
using PropertyChanged;
using Obberio.UI.Core.Extensions;
using System.ComponentModel.DataAnnotations;
using Obberio.UI.Core.Commands;
using Xamarin.Essentials;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    //Suppress for the sake of older code working
    [SuppressPropertyChangedWarnings]
    public class FeedItemViewModel : INotifyPropertyChanged
    {
        public string Id { get; set; }
        DateTime timestamp;
        public DateTime Timestamp
        {
            get => timestamp;
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ only in Kind
                // count as equal and raise no notice.
                if (DateTime.Equals(timestamp, value))
                    return;
                timestamp = value;
                OnPropertyChanged(nameof(Timestamp));
            }
        }

        string userId;
        public string UserId
        {
            get => userId;
            set
            {
                // The comparison is ordinal and case-sensitive, and two nulls count as equal.
                if (string.Equals(userId, value, StringComparison.Ordinal))
                    return;
                userId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }
        string fullName;
        public string FullName
        {
            get => fullName;
            set
            {
                if (string.Equals(fullName, value, StringComparison.Ordinal))
                    return;
                fullName = value;
                // Both derived names read FullName, so bound views must re-read them whenever it
                // changes.
                OnPropertyChanged(nameof(UserAbbreviation));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(FullName));
            }
        }
        string firstName;
        public string FirstName
        {
            get => firstName;
            set
            {
                if (string.Equals(firstName, value, StringComparison.Ordinal))
                    return;
                firstName = value;
                OnPropertyChanged(nameof(FirstName));
            }
        }
        string lastName;
        public string LastName
        {
            get => lastName;
            set
            {
                if (string.Equals(lastName, value, StringComparison.Ordinal))
                    return;
                lastName = value;
                OnPropertyChanged(nameof(LastName));
            }
        }

        /// <summary>
        /// Recomputed on every read from the current FullName.
        /// </summary>
        public string UserAbbreviation => FullName.CreateAvatarAbbreviation();

        bool isCurrentUser;
        public bool IsCurrentUser
        {
            get => isCurrentUser;
            set
            {
                if (isCurrentUser == value)
                    return;
                isCurrentUser = value;
                // DisplayName switches source on this flag, so it is notified along with it.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(IsCurrentUser));
            }
        }

        /// <summary>
        /// When IsCurrentUser is true, the localized resource string is shown instead of the user's
        /// own name.
        /// </summary>
        public string DisplayName => IsCurrentUser ? Resources.GroupChatView_FromYou : FullName;
        DateTime? lastPhotoUpload;
        public DateTime? LastPhotoUpload
        {
            get => lastPhotoUpload;
            set
            {
                // With nullable equality, null compared with null returns early, and null compared
                // with a date counts as a change.
                if (LastPhotoUpload == value)
                    return;
                lastPhotoUpload = value;
                OnPropertyChanged(nameof(LastPhotoUpload));
            }
        }

        EventDescription eventDescription;
        public EventDescription EventDescription
        {
            get => eventDescription;
            set
            {
                if (eventDescription == value)
                    return;

                eventDescription = value;
                OnPropertyChanged(nameof(EventDescription));
            }
        }
        TradeItemViewModel trade;
        public TradeItemViewModel Trade
        {
            get => trade;
            set
            {
                // The static object.Equals returns true when both values are null. Otherwise it
                // calls the stored value's Equals.
                if (Equals(trade, value))
                    return;
                trade = value;
                OnPropertyChanged(nameof(Trade));
            }
        }

        /// <summary>
        /// Initialised here so Social has an instance before anything assigns one.
        /// </summary>
        TradeSocialViewModel social = new TradeSocialViewModel();
        public TradeSocialViewModel Social
        {
            get => social;
            set
            {
                if (Equals(social, value))
                    return;

                social = value;
                OnPropertyChanged(nameof(Social));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
