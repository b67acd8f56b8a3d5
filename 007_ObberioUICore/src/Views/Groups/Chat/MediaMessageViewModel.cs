using System.Reactive.Linq;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    /// <summary>
    /// View model for a chat message that carries media; it holds its own image source and download
    /// state alongside the base message data.
    /// </summary>
    public class MediaMessageViewModel : BaseMessageViewModel
    {
        /// <summary>
        ///     Media chat message casted from the base ChatMessage object
        /// </summary>
        public DeMediaChatMessage MediaChatMessage =>
            (DeMediaChatMessage) ChatItem;

        private Command<MediaMessageViewModel> _imageTappedCommand;

        /// <summary>
        ///     Command for when the image is tapped
        /// </summary>
        public Command<MediaMessageViewModel> ImageTappedCommand
        {
            get => _imageTappedCommand;
            set
            {
                // The equality check skips raising PropertyChanged when the same command is set
                // again, so bindings are not refreshed for no reason.
                if (Equals(ImageTappedCommand, value)) return;
                _imageTappedCommand = value;
                OnPropertyChanged(nameof(ImageTappedCommand));
            }
        }
        
        private Command<BaseMessageViewModel> _errorTappedCommand;

        /// <summary>
        ///     Command for when the error is tapped
        /// </summary>
        public Command<BaseMessageViewModel> ErrorTappedCommand
        {
            get => _errorTappedCommand;
            set
            {
                if (Equals(ErrorTappedCommand, value)) return;
                _errorTappedCommand = value;
                OnPropertyChanged(nameof(ErrorTappedCommand));
            }
        }
        
        private ImageSource _imageSource;

        /// <summary>
        ///     ImageSource
        /// </summary>
        public ImageSource ImageSource
        {
            get => _imageSource;
            set
            {
                // An unchanged source raises no notification, which keeps the bound image from
                // being reassigned and redrawn.
                if (Equals(_imageSource, value)) return;
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }

        /// <summary>
        /// Starts false on every new instance, so each media message begins with no download
        /// attempt recorded.
        /// </summary>
        private bool _hasAttemptedDownload;
        /// <summary>
        /// Flag for if we've tried to download this image yet
        /// </summary>
        public bool HasAttemptedDownload
        {
            get => _hasAttemptedDownload;
            set
            {
                // Setting the same value again is a no-op and raises no event.
                if (_hasAttemptedDownload == value) return;
                _hasAttemptedDownload = value;
                OnPropertyChanged(nameof(HasAttemptedDownload));
            }
        }
        
        /// <summary>
        ///     A string representation of whether you are the sender or not, used for screenreaders mostly
        /// </summary>
        public string FromUser => IsFromCurrentUser ? Resources.GroupChatView_FromYou : From;
    }
}
