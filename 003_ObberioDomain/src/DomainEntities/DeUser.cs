/*
 * Extends the compact user with a user name, an email address and a mobile number.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class DeUser : DeUserCompact
    {
        public string UserName { get; set; }

        public string EmailAddress { get; set; }

        public string MobileNum { get; set; }

        public DeUser()
        {
        }

        /// <summary>
        /// Passes a null JoinDate to the base, so the base defaults apply: IsDemo and
        /// HasNotifications true, the other flags false.
        /// </summary>
        public DeUser(string userId, string userName, string firstName, string surname, string emailAddress, string mobileNum)
          : base(userId, firstName, surname, new DateTime?())
        {
            this.UserName = userName;
            this.EmailAddress = emailAddress;
            this.MobileNum = mobileNum;
        }
    }
}
