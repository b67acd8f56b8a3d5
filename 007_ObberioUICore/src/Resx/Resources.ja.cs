/*
 * The first read of ResourceManager builds one manager for the ja strings, and later reads return
 * it; Culture is a static slot, null until a caller sets it.
 */
namespace Obberio.UI.Core.Resx {
    /// <summary>
    /// The ResourceManager part of the ja strings class; no Resources.ja.resx ships, so nothing reads it.
    /// </summary>
    internal partial class Resources_ja {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager looks for a manifest resource named by this base name plus
                    // .resources in the assembly that holds Resources_ja.
                    resourceMan = new global::System.Resources.ResourceManager("Obberio.UI.Core.Resx.Resources.ja", typeof(Resources_ja).Assembly);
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
