/*
 * Unit of a spread: Percentage is 1 and Point is 5.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuSpreadUnit
    {
        Percentage = 1,
        Point = 5
    }
}
