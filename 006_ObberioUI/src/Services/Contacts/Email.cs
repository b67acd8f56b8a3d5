/*
 * Data holder for a contact's email address, its kind and label.
 */
namespace Obberio.UI.Services.Contacts;

public class Email
{
    public EmailType Type { get; set; }

    public string Label { get; set; }

    public string Address { get; set; }
}
