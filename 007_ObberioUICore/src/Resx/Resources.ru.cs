/*
 * The first read of ResourceManager builds one manager for the ru strings, and later reads return
 * it; Culture is a static slot, null until a caller sets it.
 */
namespace Obberio.UI.Core.Resx {
    /// <summary>
    /// The ResourceManager part of the ru strings class; no Resources.ru.resx ships, so nothing reads it.
    /// </summary>
    internal partial class Resources_ru {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager looks for a manifest resource named by this base name plus
                    // .resources in the assembly that holds Resources_ru.
                    resourceMan = new global::System.Resources.ResourceManager("Obberio.UI.Core.Resx.Resources.ru", typeof(Resources_ru).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
