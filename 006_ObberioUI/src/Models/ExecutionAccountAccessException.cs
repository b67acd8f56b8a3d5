/*
 * Exception with no members of its own; callers tell it apart by its type.
 */
namespace Obberio.UI.Models;

public class ExecutionAccountAccessException : Exception
{
}
