/*
 * Size choices that System.Text.Json serializes as member names; each member's Display attribute
 * names an AppResources entry for its description.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum AutoCopyTradeSizeType
{
    /// <summary>
    /// Legacy's description key is MirrorMirrorRisk rather than a Legacy entry; nameof makes any
    /// removed or renamed resource key fail at compile time.
    /// </summary>
    [Display(Description = nameof(AppResources.MirrorMirrorRisk), ResourceType = typeof(AppResources))]
    Legacy,
    [Display(Description = nameof(AppResources.Fixed), ResourceType = typeof(AppResources))]
    Fixed,
    [Display(Description = nameof(AppResources.MirrorSize), ResourceType = typeof(AppResources))]
    MirrorSize,
    [Display(Description = nameof(AppResources.MirrorRiskByEquity), ResourceType = typeof(AppResources))]
    MirrorRiskByEquity,
    [Display(Description = nameof(AppResources.MirrorRiskByBalance), ResourceType = typeof(AppResources))]
    MirrorRiskByBalance,
}
