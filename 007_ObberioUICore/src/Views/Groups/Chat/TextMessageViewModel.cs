/*
 * Holds a chat message's text and a command that takes a message view model, and calls
 * OnPropertyChanged for each only when its setter gets a different value.
 */
using Obberio.Repository;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class TextMessageViewModel : BaseMessageViewModel
    {
        #region Properties

        private Command<BaseMessageViewModel> errorTappedCommand;

        public Command<BaseMessageViewModel> ErrorTappedCommand
        {
            get { return errorTappedCommand; }
            set
            {
                if (object.Equals(ErrorTappedCommand, value)) return;
                errorTappedCommand = value;
                OnPropertyChanged(nameof(ErrorTappedCommand));
            }
        }

        private string textMsg;

        public string TextMsg
        {
            get { return textMsg; }
            set
            {
                // string.Equals compares ordinally and case-sensitively, so "Hi" to "hi" notifies,
                // while null to null returns early.
                if (string.Equals(textMsg, value)) return;
                textMsg = value;
                OnPropertyChanged(nameof(TextMsg));
            }
        }
        #endregion
    }
}
