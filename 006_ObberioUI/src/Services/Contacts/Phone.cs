/*
 * Data holder for a contact's phone number, its kind and label.
 */
namespace Obberio.UI.Services.Contacts;

public class Phone
{
    public PhoneType Type { get; set; }

    public string Label { get; set; }

    public string Number { get; set; }
}
