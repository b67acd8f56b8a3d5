using System.Threading.Tasks;
using Obberio.UI.Core.Resx;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Commands
{
    public class InviteCommand : IInviteCommand
    {
        public async Task Execute(string inviteText)
        {
            // The text is handed to the share sheet as plain text; the title is the app name.
            var shareFileRequest = new ShareTextRequest
            {
                Title = Resources.WhiteLabel_Name,
                Text = inviteText
            };

            await Share.RequestAsync(shareFileRequest);
        }
    }
}
