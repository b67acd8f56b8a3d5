/*
 * Request body carrying one flag about leaving a paid group immediately.
 */
namespace Obberio.UI.Core.Commands
{
    public class GroupAccessRemove
	{
		public bool ShouldLeavePaidGroupImmediately { get; set; }
	}
}
