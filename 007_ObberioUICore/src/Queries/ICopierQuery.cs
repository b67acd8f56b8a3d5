/*
 * Declares a parameterless observable of the CopierModel.
 */
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface ICopierQuery
    {
        System.IObservable<CopierModel> Get();
    }
}
