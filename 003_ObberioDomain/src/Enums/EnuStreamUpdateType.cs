/*
 * Effect of a streamed update on an item: New, Update or Delete.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuStreamUpdateType
    {
        Null = -2147483648,
        New = 1,
        Update,
        Delete,
        Unknown = 2147483646,
        Last = 2147483647,
    }
}
