/*
 * Declares an observable that resolves a username to a user id string.
 */
namespace Obberio.UI.Core.Queries
{
    public interface IUserIdQuery
   {
      System.IObservable<string> GetByUsername(string username);
   }
}
