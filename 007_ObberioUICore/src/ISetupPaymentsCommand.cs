/*
 * Synchronous command contract with no arguments and no result, exposed as a single Execute call.
 */
namespace Obberio.UI.Core
{
    public interface ISetupPaymentsCommand
    {
        void Execute();
    }
}
