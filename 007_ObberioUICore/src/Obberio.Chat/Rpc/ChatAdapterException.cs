using System;

namespace Obberio.Chat.Rpc
{
    /// <summary>
    /// The chat server could not be reached or gave no usable answer.
    /// </summary>
    public class ChatAdapterException : Exception
    {
        public ChatAdapterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
