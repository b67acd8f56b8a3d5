/*
 * The first read of ResourceManager builds one manager for the it strings, and later reads return
 * it; Culture is a static slot, null until a caller sets it.
 */
namespace Obberio.UI.Core.Resx {
    /// <summary>
    /// The ResourceManager part of the it strings class; no Resources.it.resx ships, so nothing reads it.
    /// </summary>
    internal partial class Resources_it {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager looks for a manifest resource named by this base name plus
                    // .resources in the assembly that holds Resources_it.
                    resourceMan = new global::System.Resources.ResourceManager("Obberio.UI.Core.Resx.Resources.it", typeof(Resources_it).Assembly);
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
