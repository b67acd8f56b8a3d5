/*
 * Declares access to device contacts: request permission, query them through IQueryable, load one
 * by id, and read capability flags; PreferContactAggregation is the only settable member.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Services.Contacts
{
    public interface IContacts
    {
        Task<bool> RequestPermission();

        IQueryable<Contact> Contacts { get; }
        Contact LoadContact(string id);

        bool LoadSupported { get; }
        bool PreferContactAggregation { get; set; }
        bool AggregateContactsSupported { get; }
        bool SingleContactsSupported { get; }

        bool IsReadOnly { get; }
    }
}
