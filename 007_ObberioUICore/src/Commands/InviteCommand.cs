using System.Threading.Tasks;
using Obberio.UI.Core.Resx;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Commands
{
    public class InviteCommand : IInviteCommand
    {
        public async Task Execute(string inviteText)
        {
            // The text is handed to the share sheet as a file path; the title is the app name.
            var shareFileRequest = new ShareFileRequest
            {
                Title = Resources.WhiteLabel_Name,
                File = new ShareFile(inviteText)
            };

            await Share.RequestAsync(shareFileRequest);
        }
    }
}
