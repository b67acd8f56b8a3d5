/*
 * Data holder for a contact's organization: kind, label, name and title.
 */
namespace Obberio.UI.Services.Contacts;

public class Organization
{
    public OrganizationType Type { get; set; }

    public string Label { get; set; }

    public string Name { get; set; }

    public string ContactTitle { get; set; }
}
