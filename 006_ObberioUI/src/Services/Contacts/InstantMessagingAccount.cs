/*
 * Data holder for a contact's messaging account and its service.
 */
namespace Obberio.UI.Services.Contacts;

public class InstantMessagingAccount
{
    public InstantMessagingService Service { get; set; }

    public string ServiceLabel { get; set; }

    public string Account { get; set; }
}
