/*
 * Adds five read-only text properties to the AppResources partial class. Each getter asks the
 * shared ResourceManager for one fixed key under resourceCulture every time it is read, so nothing
 * is cached here and a change to resourceCulture shows up on the next read.
 */
namespace Obberio.UI.Resources.Localization {
    // The trade size names AutoCopyTradeSizeType shows, which the generated chunks lack.
    internal partial class AppResources {
        
        /// <summary>
        /// The key string must match the resource entry exactly, because GetString returns null for
        /// a key it does not hold.
        /// </summary>
        internal static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        internal static string MirrorMirrorRisk {
            get {
                return ResourceManager.GetString("MirrorMirrorRisk", resourceCulture);
            }
        }
        
        internal static string MirrorRiskByBalance {
            get {
                return ResourceManager.GetString("MirrorRiskByBalance", resourceCulture);
            }
        }
        
        internal static string MirrorRiskByEquity {
            get {
                return ResourceManager.GetString("MirrorRiskByEquity", resourceCulture);
            }
        }
        
        internal static string MirrorSize {
            get {
                return ResourceManager.GetString("MirrorSize", resourceCulture);
            }
        }
    }
}
