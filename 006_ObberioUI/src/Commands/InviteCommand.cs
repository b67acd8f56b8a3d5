using Microsoft.Maui.ApplicationModel.DataTransfer;

using Obberio.UI.Resources.Localization;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands;

public class InviteCommand : IInviteCommand
{
    /// <summary>
    /// The invite text is passed as the share file's path value.
    /// </summary>
    public async Task Execute(string inviteText)
    {
        var request = new ShareFileRequest
        {
            Title = AppResources.WhiteLabel_Name,
            File = new ShareFile(inviteText)
        };

        await Share.RequestAsync(request);
    }
}
