using System.Threading.Tasks;

namespace Obberio.UI.Core.Services
{
    public interface IContactPickerService
    {
        /// <summary>
        /// Lets the user pick a contact and returns it.
        /// </summary>
        Task<ContactPickerModel> Execute();
    }
}
