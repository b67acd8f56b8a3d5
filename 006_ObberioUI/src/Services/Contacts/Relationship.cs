/*
 * Data holder pairing a related person's name with the relationship kind.
 */
namespace Obberio.UI.Services.Contacts;

public class Relationship
{
    public string Name { get; set; }

    public RelationshipType Type { get; set; }
}
