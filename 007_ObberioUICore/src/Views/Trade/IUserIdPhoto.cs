/*
 * Contract for an item with a user id, a Xamarin.Forms image and an asynchronous photo download.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public interface IUserIdPhoto
    {
        string UserId { get; set; }
        ImageSource UserPhoto { get; set; }
        Task DownloadPhoto();
    }    
}
