using System.IO;
using System.Threading.Tasks;
using Obberio.Domain.Enums;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Extensions
{
    public static class ImageExtensions
    {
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
