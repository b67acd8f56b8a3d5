/*
 * Holds a composite format string whose {0} placeholder takes the value being reported.
 */
namespace Obberio.Domain.Constants
{
    public class ErrorMsg
    {
        public const string ValNotSupportedByApi = "Value '{0}' is not supported by the API.";
    }
}
