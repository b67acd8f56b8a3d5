/*
 * Image formats numbered from 1.
 */
namespace Obberio.Domain.Enums
{
    public enum ImageType
    {
        /// <summary>
        /// Starting at 1 leaves default(ImageType), which is 0, with no named member.
        /// </summary>
        Jpg = 1,
        Png = 2,
    }
}
