/*
 * User profile returned by queries, with demo, follow and mentor flags.
 */
using System;

namespace Obberio.UI.Core.Queries
{
    public class User
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// FullName is computed on each read from FirstName and LastName and has no setter.
        /// </summary>
        public string FullName { get => Extensions.StringExtensions.ConcatFirstNameLastName(FirstName, LastName); }
        public DateTime? LastPhotoUpload { get; set; }
        public bool? IsDemo { get; set; }
        public bool IsFollowing { get; set; }
        public bool IsMentor { get; set; }
    }
}
