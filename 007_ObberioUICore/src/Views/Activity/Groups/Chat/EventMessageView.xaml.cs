/*
 * Pairs a chat list cell, whose controls come from its XAML, with a view model holding one message
 * text that raises a change notification whenever a different text is assigned.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;
using Obberio.UI.Core.Views.Groups.Chat;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public partial class EventMessageView : ViewCell
    {
        public EventMessageView()
        {
            InitializeComponent();
        }
    }

    public class EventMessageViewModel : BaseChatViewModel
    {
        private string _textMsg;
        public string TextMsg
        {
            get
            {
                return _textMsg;
            }
            set
            {
                // Ordinal comparison returns early when the text is unchanged, including null to
                // null, so repeat assignments raise no change notification.
                if (string.Equals(_textMsg, value, StringComparison.Ordinal))
                    return;
                _textMsg = value;
                OnPropertyChanged();
            }
        }
    }
}
