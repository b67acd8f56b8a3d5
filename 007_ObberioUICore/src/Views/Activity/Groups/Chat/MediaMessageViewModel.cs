/*
 * Holds the bindable state for one media chat message: two tap commands, the media type and token,
 * the displayed image source and a flag recording whether a download was attempted. Each setter
 * returns early when the new value equals the stored one, so PropertyChanged fires only on real
 * changes. FromUser swaps the sender name for a localized label when the message belongs to the
 * current user.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using Obberio.Domain.Enums;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class MediaMessageViewModel : BaseMessageViewModel
    {
        private ICommand imageTappedCommand;
        public ICommand ImageTappedCommand
        {
            get => imageTappedCommand;
            set
            {
                // This is the static object.Equals, so two nulls count as equal and clearing an
                // already-null command raises no event.
                if (Equals(imageTappedCommand, value))
                    return;

                imageTappedCommand = value;
                RaisePropertyChanged(nameof(ImageTappedCommand));
            }
        }

        private ICommand errorTappedCommand;
        public ICommand ErrorTappedCommand
        {
            get => errorTappedCommand;
            set
            {
                if (Equals(errorTappedCommand, value))
                    return;

                errorTappedCommand = value;
                RaisePropertyChanged(nameof(ErrorTappedCommand));
            }
        }

        private ImageType mediaType;
        public ImageType MediaType
        {
            get => mediaType;
            set
            {
                if (mediaType == value)
                    return;

                mediaType = value;
                RaisePropertyChanged(nameof(MediaType));
            }
        }

        private string mediaToken;
        public string MediaToken
        {
            get => mediaToken;
            set
            {
                // Ordinal comparison means values that differ only in case count as a change,
                // while null compared with null counts as equal.
                if (string.Equals(mediaToken, value, StringComparison.Ordinal))
                    return;

                mediaToken = value;
                RaisePropertyChanged(nameof(MediaToken));
            }
        }

        private ImageSource imageSource;
        public ImageSource ImageSource
        {
            get => imageSource;
            set
            {
                if (Equals(imageSource, value))
                    return;

                imageSource = value;
                RaisePropertyChanged(nameof(ImageSource));
            }
        }

        private bool hasAttemptedDownload;
        /// <summary>
        /// This class only stores the flag and notifies bindings; nothing here sets it.
        /// </summary>
        public bool HasAttemptedDownload
        {
            get => hasAttemptedDownload;
            set
            {
                if (hasAttemptedDownload == value)
                    return;

                hasAttemptedDownload = value;
                RaisePropertyChanged(nameof(HasAttemptedDownload));
            }
        }

        public string FromUser
        {
            get
            {
                // The value is computed on each read and raises no notification of its own, so a
                // later change to IsFromCurrentUser or From does not notify FromUser bindings from
                // this class.
                return IsFromCurrentUser ? Resx.Resources.GroupChatView_FromYou : From;
            }
        }
    }
}
