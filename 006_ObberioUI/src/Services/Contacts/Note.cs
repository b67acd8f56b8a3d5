/*
 * Data holder for the free text of a contact note.
 */
namespace Obberio.UI.Services.Contacts;

public class Note
{
    public string Contents { get; set; }
}
