/*
 * View model for a single comment in a trade view. It holds the commenter's identity, photo,
 * colour, text and time as bindable properties. Each setter ignores an equal value and otherwise
 * raises change notifications, including for computed properties that depend on it. A command
 * built in the constructor opens the commenter's profile, and the view lifecycle overrides switch
 * IsVisible on and off.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Profile;
using Xamarin.Forms;
using Obberio.UI.Queries;

namespace Obberio.UI.Core.Views.Trade
{
    public class CommentItemViewModel : BaseViewModel
    {
        private string _commentId;
        private ImageSource _userPhoto;
        private DateTime? _lastPhotoUpload;
        private string _userId;
        private string _name;
        private string _displayName;
        private Color _mappedColor;
        private string _text;
        private DateTime _timestamp;
        private bool _isVisible;
        private TradeEvent _tradeCard;
        private bool _isDemo;
        private ICommand _navigateToProfileCommand;

        public string CommentId
        {
            get => _commentId;
            set
            {
                if (string.Equals(_commentId, value)) return;
                _commentId = value;
                OnPropertyChanged(nameof(CommentId));
            }
        }

        /// <summary>
        /// This is computed from Name on every read and has no setter, so Name's setter raises its
        /// notification.
        /// </summary>
        public string Abbreviation => Name.CreateAvatarAbbreviation();

        public ImageSource UserPhoto
        {
            get => _userPhoto;
            set
            {
                if (Equals(_userPhoto, value)) return;
                _userPhoto = value;
                OnPropertyChanged(nameof(UserPhoto));
            }
        }

        public DateTime? LastPhotoUpload
        {
            get => _lastPhotoUpload;
            set
            {
                // Equals on boxed nullable values compares the dates, so null to null or an
                // identical time makes no notification.
                if (Equals(LastPhotoUpload, value)) return;
                _lastPhotoUpload = value;
                OnPropertyChanged(nameof(LastPhotoUpload));
            }
        }

        public string UserId
        {
            get => _userId;
            set
            {
                if (string.Equals(_userId, value)) return;
                _userId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value)) return;
                _name = value;
                OnPropertyChanged(nameof(Abbreviation));
                OnPropertyChanged(nameof(Name));
            }
        }

        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (string.Equals(_displayName, value)) return;
                _displayName = value;
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public Color MappedColor
        {
            get => _mappedColor;
            set
            {
                // Color is compared by value, so setting the same components again is ignored.
                if (_mappedColor == value) return;
                _mappedColor = value;
                // MappedColor colours the name span of DisplayText, so bindings to DisplayText
                // must be refreshed as well.
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(MappedColor));
            }
        }

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value)) return;
                _text = value;
                OnPropertyChanged(nameof(DisplayText));
                OnPropertyChanged(nameof(Text));
            }
        }

        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged.
                if (Equals(_timestamp, value)) return;
                _timestamp = value;
                OnPropertyChanged(nameof(TimestampDisplay));
                OnPropertyChanged(nameof(Timestamp));
            }
        }

        /// <summary>
        /// ToLocalTime converts a Utc or Unspecified value as if it were UTC and returns a Local
        /// value unchanged; the result is then formatted by ToDisplayDateTime.
        /// </summary>
        public string TimestampDisplay => Timestamp.ToLocalTime().ToDisplayDateTime();

        public bool IsVisible
        {
            get => _isVisible;
            // Only OnViewAppearing and OnViewDisappearing change this value.
            private set
            {
                if (_isVisible == value) return;
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public TradeEvent TradeCard
        {
            get => _tradeCard;
            set
            {
                if (Equals(_tradeCard, value)) return;
                _tradeCard = value;
                OnPropertyChanged(nameof(TradeCard));
            }
        }

        public bool IsDemo
        {
            get => _isDemo;
            set
            {
                if (_isDemo == value) return;
                _isDemo = value;
                OnPropertyChanged(nameof(IsDemo));
            }
        }

        public ICommand NavigateToProfileCommand
        {
            get => _navigateToProfileCommand;
            set
            {
                if (Equals(_navigateToProfileCommand, value)) return;
                _navigateToProfileCommand = value;
                OnPropertyChanged(nameof(NavigateToProfileCommand));
            }
        }

        /// <summary>
        /// A new FormattedString is built on every read. It has two spans: DisplayName in
        /// MappedColor, then a space and Text in the colour parsed from the ParagraphColor
        /// application resource. For example, DisplayName "ann" and Text "hi" render as "ann hi".
        /// The resource must exist and its string form must be a hex colour.
        /// </summary>
        public FormattedString DisplayText => new FormattedString
        {
            Spans =
            {
                new Span
                {
                    Text = DisplayName,
                    ForegroundColor = MappedColor
                },
                new Span
                {
                    Text = " " + Text,
                    ForegroundColor = Color.FromHex(Application.Current.Resources["ParagraphColor"].ToString())
                }
            }
        };

        public CommentItemViewModel()
        {
            // The async lambda makes this a fire-and-forget call from the command. The handler
            // navigates using this instance's UserId.
            NavigateToProfileCommand = new Command<CommentItemViewModel>(async p => await OnNavigateToProfileCommand(p));
        }

        private async Task OnNavigateToProfileCommand(CommentItemViewModel item)
        {
            // IsBusy stops repeated taps from starting overlapping navigations. The finally block
            // clears it after an empty UserId returns early and also after Show throws.
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                if (string.IsNullOrEmpty(UserId)) return;
                // Navigation data to ProfileViewModel carries only the commenter's UserId.
                await this.Show<ProfileViewModel>(new ProfileViewModel.NavObj
                {
                    UserId = UserId
                }, true, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void OnViewAppearing()
        {
            // The base handler runs before IsVisible is set, and the same order is used on
            // disappearing.
            base.OnViewAppearing();
            IsVisible = true;
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            IsVisible = false;
        }
    }
}
