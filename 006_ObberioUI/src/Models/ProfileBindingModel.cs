/*
 * Editable profile fields for a user; IsSuitable is nullable, so it can be left unset.
 */
namespace Obberio.UI.Models;

public class ProfileBindingModel
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Biography { get; set; }
    public string Website { get; set; }
    public string Location { get; set; }
    public string LinkedInUsername { get; set; }
    public string RestrictionCode { get; set; }
    public bool? IsSuitable { get; set; }
}
