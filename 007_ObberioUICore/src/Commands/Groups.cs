/*
 * Plain property bag for a group record. The picture-upload and deletion dates are nullable, so
 * either can be absent, and Visibility is kept as free text.
 */
using System;

namespace Obberio.UI.Core.Commands
{
    public class Groups
	{
		public string GroupId { get; set; }
		public string GroupName { get; set; }
		public string GroupDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool IsPaid { get; set; }
		public string StripeAccountId { get; set; }
		public bool AdminCanRestrict { get; set; }
        public bool HasNotifications { get; set; }
        public DateTime? LastPictureUploadedDate { get; set; }
        public DateTime? DeletedDate { get; set; }
		public string Visibility { get; set; }
    }
}
