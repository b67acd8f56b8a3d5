/*
 * Exception type with only a parameterless constructor, carrying the default message.
 */
namespace Obberio.UI.Views.Account;

public class DuplicateExecutionAccountException : Exception
{
    public DuplicateExecutionAccountException()
    {
    }
}
