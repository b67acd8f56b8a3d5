using System.IO;
using System.Threading.Tasks;
using Obberio.Domain.Enums;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Attached property of an image that the platform tint effect reads: the colour its picture is
        /// filled with (Color.Default leaves it as drawn).
        /// </summary>
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.CreateAttached("TintColor", typeof(Color), typeof(ImageExtensions), Color.Default);

        public static Color GetTintColor(BindableObject view) => (Color)view.GetValue(TintColorProperty);

        public static void SetTintColor(BindableObject view, Color value) => view.SetValue(TintColorProperty, value);

        /// <summary>
        /// PNG for "image/png", JPEG for any other content type.
        /// </summary>
        public static EnuImageType ToImageType(this string contentType) =>
            contentType == "image/png" ? EnuImageType.Png : EnuImageType.Jpg;

        public static async Task<byte[]> ToBytes(this FileResult fileResult)
        {
            using (var stream = await fileResult.OpenReadAsync().ConfigureAwait(false))
            using (var memory = new MemoryStream())
            {
                await stream.CopyToAsync(memory).ConfigureAwait(false);
                return memory.ToArray();
            }
        }
    }
}
