/*
 * Data shapes for discover results: ranked strategy entries grouped by item type, each with a
 * measure, duration and optional value, plus small strategy, profile and user summaries.
 */
using System.Text.Json.Serialization;
using Obberio.UI.Queries;

namespace Obberio.UI.Models;

public class GroupedDiscoverItemModel
{
    /// <summary>
    /// The item type goes through CustomJsonStringEnumConverter during System.Text.Json
    /// serialization instead of the default enum handling.
    /// </summary>
    [JsonConverter(typeof(CustomJsonStringEnumConverter))]
    public DiscoverItemType ItemType { get; set; }
    public IEnumerable<DiscoverItemModel> Items { get; set; }
}

public class DiscoverItemModel
{
    public int Rank { get; set; }
    public RankedBy Measure { get; set; }
    public RankedByDuration Duration { get; set; }
    public decimal? Value { get; set; }
    public StrategySearchModel Strategy { get; set; }
}

public class StrategySearchModel
{
    public int Id { get; set; }
    public string Name { get; set; }
    public DateTime? ImageUploaded { get; set; }
    public ProfileSearchModel Profile { get; set; }
}

public class ProfileSearchModel
{
    public int Id { get; set; }
    public string Name { get; set; }
}

public class UserSearchModel
{
    public string Id { get; set; }
    public string Name { get; set; }
}
