using System.Collections.Generic;

namespace Obberio.Repository.Services
{
    /// <summary>
    /// A contact picked from the device's address book (IContactPickerService), to invite to a
    /// group: its name and its numbers and addresses.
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
