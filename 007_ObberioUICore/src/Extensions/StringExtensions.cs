namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// The name helpers the screens call as extensions; the abbreviation and LinkedIn link are the
    /// shared ones in Obberio.UI.Extensions.StringExtensions.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// "First Last", or whichever part is given; empty when neither is.
        /// </summary>
        public static string ConcatFirstNameLastName(this string firstName, string lastName)
        {
            return $"{firstName} {lastName}".Trim();
        }

        public static string CreateAvatarAbbreviation(this string value) => Obberio.UI.Extensions.StringExtensions.CreateAvatarAbbreviation(value);

        public static string CreateLinkedInLink(this string username) => Obberio.UI.Extensions.StringExtensions.CreateLinkedInLink(username);
    }
}
