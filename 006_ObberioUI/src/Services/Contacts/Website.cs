/*
 * Data holder for the address of one contact website.
 */
namespace Obberio.UI.Services.Contacts;

public class Website
{
    public string Address { get; set; }
}
