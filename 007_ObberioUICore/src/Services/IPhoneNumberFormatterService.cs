/*
 * Declares a synchronous formatter that turns a phone number string into a formatted string.
 */
namespace Obberio.UI.Core.Services
{
    public interface IPhoneNumberFormatterService
    {
        string Format(string number);
    }
}
