/*
 * Declares an observable that yields a collection of User records.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Queries
{
    public interface IAllUsersQuery
   {
      System.IObservable<IEnumerable<User>> GetUsers();
   }
}
