/*
 * Converts a MIME type to an ImageType and reads a picked FileResult fully into a byte array.
 */
using Obberio.Domain.Enums;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace Obberio.UI.Extensions;

public static class ImageExtensions
{

    public static ImageType ToImageType(this string contentType)
    {
        // The match is exact and case-sensitive. Only "image/png" maps to Png; anything else,
        // including null or "image/PNG", maps to Jpg.
        switch (contentType)
        {
            case "image/png":
                return ImageType.Png;
            default:
                return ImageType.Jpg;
        }
    }

    public static async Task<byte[]> ToBytes(this FileResult fileResult)
    {
        using (var targetStream = new MemoryStream())
        {
            Stream sourceStream = await fileResult.OpenReadAsync();
            await sourceStream.CopyToAsync(targetStream);
            return targetStream.ToArray();
        }
    }
}
