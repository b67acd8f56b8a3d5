/*
 * Carries a user's identity, join date and per-user chat and account flags, set either directly or
 * through the parameterised constructor.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class DeUserCompact
    {
        public string UserId { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public DateTime? JoinDate { get; set; }

        public bool HasSubscription { get; set; }

        public bool HasNotifications { get; set; }

        public bool ShowOnlyAdminsMessages { get; set; }

        public bool IsGroupAdmin { get; set; }

        public bool IsDemo { get; set; }

        /// <summary>
        /// Leaves every flag false and JoinDate null, unlike the other constructor, whose defaults
        /// make IsDemo and HasNotifications true.
        /// </summary>
        public DeUserCompact()
        {
        }

        /// <summary>
        /// The optional flags default to IsDemo true, HasNotifications true, and HasSubscription,
        /// ShowOnlyAdminsMessages and IsGroupAdmin false.
        /// </summary>
        public DeUserCompact(string userId, string firstName, string surname, DateTime? joinDate, bool isDemo = true,
                             bool hasSubscription = false, bool hasNotifications = true, bool showOnlyAdminsMessages = false,
                             bool isGroupAdmin = false)
        {
            this.UserId = userId;
            this.FirstName = firstName;
            this.Surname = surname;
            this.HasSubscription = hasSubscription;
            this.HasNotifications = hasNotifications;
            this.ShowOnlyAdminsMessages = showOnlyAdminsMessages;
            this.JoinDate = joinDate;
            this.IsGroupAdmin = isGroupAdmin;
            this.IsDemo = isDemo;
        }
    }
}
