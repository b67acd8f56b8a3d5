/*
 * ActivityIndicator subclass that adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class MaterialDesignActivityIndicator : ActivityIndicator
    {
        public MaterialDesignActivityIndicator() { }
    }
}
