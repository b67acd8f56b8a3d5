/*
 * Holds the bindable state of one chat message on top of the chat-item base. Each setter ignores a
 * value equal to the stored one, stores the new value and raises a change notification. Several
 * read-only properties are computed from stored fields and have no setter, so the setters they
 * read from also announce them. SentTime refreshes SentTimeDisplay, and ReadStatus refreshes
 * IsSent, IsSending and IsError. IsDemo and PhotoSource refresh IsPhotoAvailable, and
 * IsFromCurrentUser and IsRecent refresh IsNameVisible. A new computed property needs the same
 * extra notification in every setter it reads from.
 */
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public abstract class BaseMessageViewModel : BaseChatViewModel
    {
        private Command<BaseMessageViewModel> _fromTappedCommand;
        private string _userId;
        private string _from;
        private string _abbreviation;
        private DateTime? _lastPhotoUpload;
        private DateTime? _sentTime;
        /// <summary>
        /// Starts as None, so IsSent, IsSending and IsError are all false until a status is
        /// assigned.
        /// </summary>
        private EnuChatMsgReadStatus _readStatus = EnuChatMsgReadStatus.None;
        private Color _fromColor;
        private bool _isDemo;
        private bool _isFromCurrentUser;
        private ImageSource _photoSource;
        private MessageOrder? _messageOrder;
        private bool _isRecent;


        public Command<BaseMessageViewModel> FromTappedCommand
        {
            get => _fromTappedCommand;
            set
            {
                if (Equals(FromTappedCommand, value))
                {
                    return;
                }

                _fromTappedCommand = value;
                OnPropertyChanged();
            }
        }

        public string UserId
        {
            get => _userId;
            set
            {
                if (string.Equals(_userId, value))
                {
                    return;
                }

                _userId = value;
                OnPropertyChanged();
            }
        }

        public string From
        {
            get => _from;
            set
            {
                if (string.Equals(_from, value))
                {
                    return;
                }

                _from = value;
                OnPropertyChanged();
            }
        }

        public string Abbreviation
        {
            get => _abbreviation;
            set
            {
                if (string.Equals(_abbreviation, value))
                {
                    return;
                }

                _abbreviation = value;
                OnPropertyChanged();
            }
        }

        public DateTime? LastPhotoUpload
        {
            get => _lastPhotoUpload;
            set
            {
                if (Equals(LastPhotoUpload, value))
                {
                    return;
                }

                _lastPhotoUpload = value;
                OnPropertyChanged();
            }
        }

        public DateTime? SentTime
        {
            get => _sentTime;
            set
            {
                if (Equals(SentTime, value))
                {
                    return;
                }

                _sentTime = value;
                // SentTimeDisplay is derived from SentTime and has no setter, so bindings to it
                // are only told to re-read here; without this line the shown time would stay
                // stale.
                OnPropertyChanged(nameof(SentTimeDisplay));
                OnPropertyChanged();
            }
        }

        public Color FromColor
        {
            get => _fromColor;
            set
            {
                if (_fromColor == value)
                {
                    return;
                }

                _fromColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null when no time is set. Otherwise it converts the stored time to local time
        /// and formats it as 24-hour hours and minutes. For example, a UTC value of 14:05 viewed in
        /// a UTC+2 time zone gives "16:05".
        /// </summary>
        public string SentTimeDisplay
        {
            get
            {
                if (SentTime == null)
                {
                    return null;
                }

                var localTime = SentTime.Value;
                return localTime.ToLocalTime().ToString("HH:mm");
            }
        }

        public bool IsDemo
        {
            get => _isDemo;
            set
            {
                if (_isDemo == value)
                {
                    return;
                }

                _isDemo = value;
                // IsPhotoAvailable reads IsDemo, so its bindings are refreshed here as well.
                OnPropertyChanged(nameof(IsPhotoAvailable));
                OnPropertyChanged();
            }
        }

        public bool IsFromCurrentUser
        {
            get => _isFromCurrentUser;
            set
            {
                if (_isFromCurrentUser == value)
                {
                    return;
                }

                _isFromCurrentUser = value;
                // IsNameVisible reads this flag, so it is re-announced whenever the flag changes.
                OnPropertyChanged(nameof(IsNameVisible));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each of these three flags is true for exactly one status value, and none is true for
        /// None. The ReadStatus setter raises their notifications.
        /// </summary>
        public bool IsSent => ReadStatus == EnuChatMsgReadStatus.Sent;
        public bool IsSending => ReadStatus == EnuChatMsgReadStatus.Sending;
        public bool IsError => ReadStatus == EnuChatMsgReadStatus.Error;

        /// <summary>
        /// This is true only for a demo message with no photo source. For example, IsDemo true with
        /// PhotoSource null gives true, while any assigned PhotoSource gives false.
        /// </summary>
        public bool IsPhotoAvailable => PhotoSource == null && IsDemo;
        
        public EnuChatMsgReadStatus ReadStatus
        {
            get => _readStatus;
            set
            {
                if (_readStatus == value)
                {
                    return;
                }

                _readStatus = value;
                // All three flags are re-announced because both the old and the new status can
                // change which flag is true.
                OnPropertyChanged(nameof(IsSent));
                OnPropertyChanged(nameof(IsSending));
                OnPropertyChanged(nameof(IsError));
                OnPropertyChanged();
            }
        }

        public ImageSource PhotoSource
        {
            get => _photoSource;
            set
            {
                if (Equals(_photoSource, value))
                {
                    return;
                }

                _photoSource = value;
                // Assigning or clearing a photo source flips IsPhotoAvailable for demo messages,
                // so it is refreshed alongside.
                OnPropertyChanged(nameof(IsPhotoAvailable));
                OnPropertyChanged();
            }
        }

        public MessageOrder? MessageOrder
        {
            get => _messageOrder;
            set
            {
                if (Equals(MessageOrder, value))
                {
                    return;
                }

                _messageOrder = value;
                OnPropertyChanged();
            }
        }

        public bool IsRecent
        {
            get => _isRecent;
            set
            {
                if (_isRecent == value)
                {
                    return;
                }

                _isRecent = value;
                OnPropertyChanged(nameof(IsNameVisible));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The sender name shows only for messages from other users that are not marked recent. For
        /// example, IsFromCurrentUser false and IsRecent false shows the name, while either flag
        /// set to true hides it.
        /// </summary>
        public bool IsNameVisible => !IsFromCurrentUser && !IsRecent;
    }
}
