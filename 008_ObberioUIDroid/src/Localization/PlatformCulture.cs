namespace Obberio.UI.Droid.Localization
{
    /// <summary>
    /// A platform locale tag such as "en-ES", split so its language part ("en") can stand on its own.
    /// </summary>
    public class PlatformCulture
    {
        public PlatformCulture(string platformCultureString)
        {
            LanguageCode = platformCultureString.Split('-')[0];
        }

        public string LanguageCode { get; }
    }
}
