/*
 * Integer sentinels: Null is int.MinValue, Unknown is one below Last, and Last is int.MaxValue.
 */
namespace Obberio.Domain.Constants
{
    public class EnumVal
    {
        public const int Null = int.MinValue;
        public const int Unknown = 2147483646;
        public const int Last = int.MaxValue;
    }
}
