/*
 * Declares an async command that shows the terms found at the given url.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Services
{
    public interface IViewTermsService
    {
        Task Execute(string url);
    }
}
