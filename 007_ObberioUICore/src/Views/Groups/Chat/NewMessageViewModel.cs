/*
 * Backs the new-messages divider row, whose label switches between two resource strings depending
 * on whether more new messages are flagged.
 */
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class NewMessageViewModel : BaseChatViewModel
    {
        private bool _moreNewMessages;

        public bool MoreNewMessages
        {
            get => _moreNewMessages;
            set
            {
                if (_moreNewMessages == value) return;
                _moreNewMessages = value;
                // Text is computed from the flag, so its change is raised too, and bound labels
                // refresh.
                OnPropertyChanged(nameof(Text));
                OnPropertyChanged(nameof(MoreNewMessages));
            }
        }

        public string Text =>
            MoreNewMessages ? Resources.NewMessageView_MoreNewMessagesText : Resources.NewMessageView_NewMessagesText;
    }
}
