/*
 * Settings for creating or editing a group, including paid status and plan cost.
 */
namespace Obberio.UI.Commands;

public class PaidGroupInfo
{
    // make string constants to replace enum for serialization
    public const string PublicGroup = "publicGroup";
    public const string PrivateGroup = "privateGroup";

    public string GroupName { get; set; }
    public string GroupDescription { get; set; }
    /// <summary>
    /// Holds text such as PublicGroup or PrivateGroup; the type does not restrict it to those
    /// values.
    /// </summary>
    public string Visibility { get; set; }
    public bool AdminCanRestrict { get; set; }
    public bool HasNotifications { get; set; }
    public bool HasNewPicture { get; set; }
    public bool IsPaid { get; set; }
    public decimal PlanCost { get; set; }
}
