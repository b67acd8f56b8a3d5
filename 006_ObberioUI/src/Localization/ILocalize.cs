/*
 * Pairs a getter and a setter for the current culture, both typed as
 * System.Globalization.CultureInfo.
 */
using System.Globalization;

namespace Obberio.UI.Localization;

public interface ILocalize
{
    CultureInfo GetCurrentCultureInfo();
    void SetLocale(CultureInfo ci);
}
