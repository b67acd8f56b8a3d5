/*
 * Exception carrying a settable username and URI, with no other behavior.
 */
namespace Obberio.UI.Models;

public class DuplicateExecutionAccountException : Exception
{
    public string Username { get; set; }
    public string Uri { get; set; }
}
