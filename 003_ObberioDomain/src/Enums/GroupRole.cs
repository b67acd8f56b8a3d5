/*
 * Role of a user in a group; Admin is 0, so an unset role reads as Admin. GroupAdmin and
 * GroupMember are aliases.
 */
namespace Obberio.Domain.Enums
{
    public enum GroupRole
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Admin = 0,
        Member = 1,
        GroupAdmin = Admin,
        GroupMember = Member,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
