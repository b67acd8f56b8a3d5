using System;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Views.Tags;

namespace Obberio.UI.Core.Models
{
    /// <summary>
    /// What sign-up collects: the person, the mobile number with its country, and the chosen
    /// tags.
    /// </summary>
    public class SignUpDetailsModel
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public DateTime DateOfBirth { get; set; }

        public CountryDialingCode Country { get; set; }

        public string MobileNum { get; set; }

        public Tags Tags { get; set; }
    }
}
