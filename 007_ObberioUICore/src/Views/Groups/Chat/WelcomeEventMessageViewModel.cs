/*
 * Chat-row view model carrying a welcome event's title and body text. Each setter ignores an
 * ordinally equal value; otherwise it stores the value and raises a change notification for that
 * property alone.
 */
using System;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class WelcomeEventMessageViewModel : BaseChatViewModel
    {
        public string TitleMsg
        {
            get => _titleMsg; set
            {
                if (string.Equals(_titleMsg, value, StringComparison.Ordinal))
                    return;

                _titleMsg = value;
                OnPropertyChanged(nameof(TitleMsg));
            }
        }
        public string TextMsg
        {
            get => _textMsg; set
            {
                if (string.Equals(_textMsg, value, StringComparison.Ordinal))
                    return;

                _textMsg = value;
                OnPropertyChanged(nameof(TextMsg));
            }
        }
        private string _titleMsg, _textMsg;
    }
}
