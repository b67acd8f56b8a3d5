/*
 * Basic user record whose FullName joins first and last names, trimming the spare space when
 * either is missing.
 */
namespace Obberio.UI.Queries
{
    public class User
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName => $"{FirstName} {LastName}".Trim();
        public DateTime? LastPhotoUpload { get; set; }
    }
}
