/*
 * Declares an exception type that carries no message or data of its own.
 */
using System;
namespace Obberio.UI.Core.Commands
{
    public class ImageTypeNotSupportedException : Exception
    {
        public ImageTypeNotSupportedException()
        {
        }
    }
}
