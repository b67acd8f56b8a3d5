/*
 * Adds nothing to DiscoverView's behavior; it only declares two property-only data classes, one
 * for a user entry and one for a ranked strategy entry, with no validation or logic.
 */
using CommunityToolkit.Maui.Extensions;
using Microsoft.Extensions.Localization;
using Obberio.UI.Models;

namespace Obberio.UI.Views.Discover
{
    public partial class DiscoverView : BaseView
    {
    }

    public class DiscoverSearchItemModel
    {
        public string UserId { get; set; }
        public DateTime? LastPhotoUpload { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class DiscoverItemViewModel
    {
        public int StrategyId { get; set; }
        public DateTime? LastImageUpdate { get; set; }
        public string Name { get; set; }
        public int Rank { get; set; }
        public RankedBy RankedBy { get; set; }
        /// <summary>
        /// Nullable while Rank is not, so code reading it must handle a missing value.
        /// </summary>
        public decimal? RankedValue { get; set; }
        public RankedByDuration RankedByDuration { get; set; }
    }
}
