/*
 * A person's title, names, mobile number, email and date of birth; an unset birth date reads
 * DateTime.MinValue.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class PersonalDetails
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public DateTime DateOfBirth { get; set; }
    }
}
