/*
 * Declares observable User sequences, one for a user's signals and a separate one for the user's
 * copiers.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Queries
{
    public interface ISignalsCopiersQuery
    {
      System.IObservable<IEnumerable<User>> GetSignals(string userId);
      System.IObservable<IEnumerable<User>> GetCopiers(string userId);
    }
}
