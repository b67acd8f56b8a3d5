/*
 * The first read of ResourceManager builds one manager for the neutral strings, and later reads
 * return that instance; Culture is a public static slot, null until a caller sets it.
 */
namespace Obberio.UI.Core.Resx {
    /// <summary>
    /// The ResourceManager part of the neutral strings class; its data is Resources.resx beside it.
    /// </summary>
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager looks for a manifest resource named by this base name plus
                    // .resources in the assembly holding Resources, and in satellite assemblies
                    // for culture variants.
                    resourceMan = new global::System.Resources.ResourceManager("Obberio.UI.Core.Resx.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
