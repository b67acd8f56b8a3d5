/*
 * Which groups a view lists; MyGroups is 0, the value an unset field holds.
 */
namespace Obberio.Domain.Enums
{
    public enum FilteredGroupView
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        MyGroups = 0,
        Public = 1,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
