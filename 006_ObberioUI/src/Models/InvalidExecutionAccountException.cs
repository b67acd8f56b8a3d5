/*
 * Exception type without added members; only its type carries meaning.
 */
namespace Obberio.UI.Models;

public class InvalidExecutionAccountException : Exception
{
}
