/*
 * Mutable holder for the onboarding user's details, checked by UserDetailsValidator. The date of
 * birth is nullable.
 */
using System;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class UserDetailsModel
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string Email { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
