/*
 * Routing effect that Xamarin.Forms resolves to the platform effect registered under this ID.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Effects
{
    public class ImageButtonShadowEffect : RoutingEffect
    {
        public ImageButtonShadowEffect() : base("ObberioExchange.ImageButtonShadowEffect")
        {
        }
    }
}
