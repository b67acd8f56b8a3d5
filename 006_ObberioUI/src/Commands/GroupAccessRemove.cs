/*
 * Request body for removing group access, with a paid-group leaving flag.
 */
namespace Obberio.UI.Commands;

public class GroupAccessRemove
{
    public bool ShouldLeavePaidGroupImmediately { get; set; }
}
