/*
 * Days of the week as combinable bit flags, so Monday | Friday gives 1 | 16 = 17.
 */
using System;

namespace Obberio.Domain.Enums
{
    [Flags]
    public enum EnuDayOfWeek
    {
        Null = -2147483648,
        Monday = (1 << 0),
        Tuesday = (1 << 1),
        Wednesday = (1 << 2),
        Thursday = (1 << 3),
        Friday = (1 << 4),
        Saturday = (1 << 5),
        Sunday = (1 << 6),
        Unknown = 2147483646,
        Last = 2147483647
    }
}
