/*
 * Image formats, Jpg 1 and Png 2; a default zero matches no member.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuImageType
    {
        Null = -2147483648,
        Jpg = 1,
        Png = 2,
    }
}
