/*
 * Declares five parameterless exception types for execution-account failures: duplicate account,
 * access, suitability required, invalid account and open trades. None carries a message or inner
 * exception, so callers can tell the cases apart only by type.
 */
using System;

namespace Obberio.UI.Core.Views.Account
{
    public class DuplicateExecutionAccountException : Exception
    {
        public DuplicateExecutionAccountException()
        {
        }
    }

    public class ExecutionAccountAccessException : Exception
    {
        public ExecutionAccountAccessException()
        {
        }
    }

    public class SuitabilityRequiredException : Exception
    {
        public SuitabilityRequiredException()
        {
        }
    }

    public class InvalidExecutionAccountException : Exception
    {
        public InvalidExecutionAccountException()
        {
        }
    }

    public class ExecutionAccountHasOpenTradesException : Exception
    {
        public ExecutionAccountHasOpenTradesException()
        {
        }
    }
}
