using System.Collections.Generic;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// A contact picked from the phone's address book: its name (a company name stands in FirstName),
    /// formatted phone numbers split into mobile and other, and its e-mail addresses.
    /// </summary>
    public class ContactPickerModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public List<string> MobileNumbers { get; } = new List<string>();

        public List<string> OtherNumbers { get; } = new List<string>();

        public List<string> EmailAddresses { get; } = new List<string>();
    }
}
