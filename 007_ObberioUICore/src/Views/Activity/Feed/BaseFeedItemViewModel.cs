/*
 * Base view model for one activity-feed entry, exposing the author's name and photo and an event
 * line built from a localized description plus the event time. Each setter goes through
 * SetProperty. Setters that feed computed properties also raise change notices for those
 * properties, so a bound view refreshes DisplayName, UserAbbreviation, EventWithTime and
 * EventTimeDisplay without separate calls.
 */
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    public abstract class BaseFeedItemViewModel : BaseViewModel, IIncrementalLoadingAware
    {
        protected bool isPhotoQueued;
        protected DateTime? lastPhotoDownload;

        public string Id { get; set; }

        private string _userId;
        public string UserId { get => _userId; set => SetProperty(ref _userId, value); }

        private string _fullName;
        public string FullName
        {
            get => _fullName;
            // UserAbbreviation and DisplayName both read FullName, so both are re-announced
            // whenever the name changes.
            set => SetProperty(ref _fullName, value, () =>
            {
                OnPropertyChanged(nameof(UserAbbreviation));
                OnPropertyChanged(nameof(DisplayName));
            });
        }
        public string UserAbbreviation => FullName.CreateAvatarAbbreviation();

        private bool _isCurrentUser;
        public bool IsCurrentUser
        {
            get => _isCurrentUser;
            // DisplayName switches between the localized "from you" text and FullName, so it must
            // be re-announced when this flag flips.
            set => SetProperty(ref _isCurrentUser, value, () =>
            {
                OnPropertyChanged(nameof(DisplayName));
            });
        }

        public string DisplayName => IsCurrentUser ? Resources.GroupChatView_FromYou : FullName;

        private ImageSource _userPhoto;
        public ImageSource UserPhoto { get => _userPhoto; set => SetProperty(ref _userPhoto, value); }

        private DateTime? _lastPhotoUpload;
        public DateTime? LastPhotoUpload { get => _lastPhotoUpload; set => SetProperty(ref _lastPhotoUpload, value); }

        private EventDescription _eventDescription;
        public EventDescription EventDescription { get => _eventDescription; set => SetProperty(ref _eventDescription, value, () => OnPropertyChanged(nameof(EventWithTime))); }

        /// <summary>
        /// The resource key is the prefix plus the enum value's name, so a value named X looks up
        /// FeedTrade_EventDescription_X. The local time is appended with no separator. A missing
        /// key makes GetString return null, which interpolates as empty and leaves only the time.
        /// </summary>
        public string EventWithTime => $"{Resources.ResourceManager.GetString($"FeedTrade_EventDescription_{EventDescription}", Resources.Culture)}{EventTimeUtc.ToLocalTime().ToDisplayDateTime()}";

        private DateTime _eventTimeUtc;
        public DateTime EventTimeUtc
        {
            get => _eventTimeUtc;
            set
            {
                // The callback re-announces EventWithTime, which also depends on the time.
                // EventTimeDisplay is recomputed only when SetProperty returns true.
                if (SetProperty(ref _eventTimeUtc, value, () =>
                {
                    OnPropertyChanged(nameof(EventWithTime));
                }))
                {
                    UpdateEventTimeDisplay();
                }
            }
        }


        private string _eventTimeDisplay;
        public string EventTimeDisplay { get => _eventTimeDisplay; private set => SetProperty(ref _eventTimeDisplay, value); }

        private void UpdateEventTimeDisplay()
        {
            // The stored UTC value is converted to device-local time before formatting, the same
            // way EventWithTime formats it.
            EventTimeDisplay = EventTimeUtc.ToLocalTime().ToDisplayDateTime();
        }
    }
}
