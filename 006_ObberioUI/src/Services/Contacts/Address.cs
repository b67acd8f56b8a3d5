/*
 * Plain data holder for a contact's postal address: its kind, a label and the address parts.
 */
namespace Obberio.UI.Services.Contacts;

public class Address
{
    public AddressType Type { get; set; }

    public string Label { get; set; }

    public string StreetAddress { get; set; }

    public string City { get; set; }

    public string Region { get; set; }

    public string Country { get; set; }

    public string PostalCode { get; set; }
}
