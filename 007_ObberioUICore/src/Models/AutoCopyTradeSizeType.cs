/*
 * Lists auto-copy trade sizing modes, and ties each one through a Display attribute to a
 * description in the Resources class, so the text users see comes from resources and not from the
 * member name.
 */
using System.ComponentModel.DataAnnotations;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Models
{
    public enum AutoCopyTradeSizeType
    {
        [Display(ResourceType = typeof(Resources), Description = nameof(Resources.MirrorMirrorRisk))]
        Legacy,
        [Display(ResourceType = typeof(Resources), Description = nameof(Resources.Fixed))]
        Fixed,
        [Display(ResourceType = typeof(Resources), Description = nameof(Resources.MirrorMirrorSize))]
        MirrorSize,
        [Display(ResourceType = typeof(Resources), Description = nameof(Resources.MirrorMirrorRisk))]
        MirrorRisk
    }
}
