using Microsoft.Maui.ApplicationModel.DataTransfer;

using Obberio.UI.Resources.Localization;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands;

public class InviteCommand : IInviteCommand
{
    /// <summary>
    /// The invite text is shared as the share request's text value.
    /// </summary>
    public async Task Execute(string inviteText)
    {
        var request = new ShareTextRequest
        {
            Title = AppResources.WhiteLabel_Name,
            Text = inviteText
        };

        await Share.RequestAsync(request);
    }
}
