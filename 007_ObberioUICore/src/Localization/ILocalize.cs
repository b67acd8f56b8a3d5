/*
 * Declares reading and setting the current CultureInfo used for localization.
 */
using System.Globalization;

namespace Obberio.UI.Core.Localization
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
