/*
 * Asynchronous command contract that takes a group id string and returns a Task for the caller to
 * await.
 */
using System.Threading.Tasks;

namespace Obberio.Mobile.Core.Commands
{
    public interface ICancelSubscriptionCommand
    {
        Task Execute(string groupId);
    }
}
