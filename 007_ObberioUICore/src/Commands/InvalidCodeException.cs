using System;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Thrown by ILoginCommand when the backend rejects the verification code.
    /// </summary>
    public class InvalidCodeException : Exception
    {
    }
}
