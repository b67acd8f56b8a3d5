using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    /// <summary>
    /// Walks up the element tree.
    /// </summary>
    public static class VisualTreeHelper
    {
        /// <summary>
        /// The nearest ancestor of the given type, or null when there is none.
        /// </summary>
        public static T GetParent<T>(Element element) where T : Element
        {
            var parent = element?.Parent;
            while (parent != null && !(parent is T))
            {
                parent = parent.Parent;
            }

            return (T)parent;
        }
    }
}
