using System.Linq;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Writes a phone number as its digits, keeping a leading "+": "+44 (0)20 7946-0000" becomes
    /// "+4402079460000". A number with no digits gives null.
    /// </summary>
    public class PhoneNumberFormatterService : IPhoneNumberFormatterService
    {
        public string Format(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return null;
            }

            var trimmed = number.Trim();
            var digits = new string(trimmed.Where(char.IsDigit).ToArray());
            if (digits.Length == 0)
            {
                return null;
            }

            return trimmed.StartsWith("+") ? "+" + digits : digits;
        }
    }
}
