/*
 * Three distinct values; Normal, ReturnKey and Search are aliases equal to Default, Done and Send.
 */
namespace Obberio.UI.Core.Extensions
{
    public enum ReturnKeyEnum
    {
        Default,
        Done,
        Send,
        Normal = Default,
        ReturnKey = Done,
        Search = Send
    }
}
