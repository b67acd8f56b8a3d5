/*
 * Holds everything shown for one user's profile: names and handle, links, follower and following
 * counts, signal and copier counts, fee and copy settings, suitability and risk data.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class ProfileModel
    {
        public string UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Username { get; set; }

        public string Handle { get; set; }

        public bool IsHidden { get; set; }

        public string Biography { get; set; }

        public string Website { get; set; }

        public string Website2 { get; set; }

        public string Location { get; set; }

        public string ExecutionVendor { get; set; }

        public bool IsCurrentUserFollowing { get; set; }

        public int FollowerCount { get; set; }

        public int FollowingCount { get; set; }

        public DateTime? LastPictureUploaded { get; set; }

        public bool IsDemo { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime JoinedDate { get; set; }

        public int SignalsCount { get; set; }

        public int CopiersCount { get; set; }

        public bool IsSuitable { get; set; }

        public bool IsMentor { get; set; }

        public string FactsheetUrl { get; set; }

        public bool IsFeeEnabled { get; set; }

        public bool IsCopyEnabled { get; set; }

        /// <summary>
        /// Nullable, like Fee and EquityGuide, so an unset fee type stays distinct from any FeeType
        /// member.
        /// </summary>
        public FeeType? FeeType { get; set; }

        public decimal? EquityGuide { get; set; }

        public decimal? Fee { get; set; }

        public string DisplayName { get; set; }

        public string Name { get; set; }

        public string CountryCode { get; set; }

        public bool HasExecutionAccount { get; set; }

        public string IBUrl { get; set; }

        public string SuitabilityUrl { get; set; }

        /// <summary>
        /// Null means no risk profile was given, which differs from RiskProfile.Unsuitable.
        /// </summary>
        public RiskProfile? RiskProfile { get; set; }

        public bool IsLpoaSigned { get; set; }
    }
}
