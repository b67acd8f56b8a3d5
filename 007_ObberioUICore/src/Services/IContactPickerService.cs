/*
 * Declares an async contact picker that returns a ContactPickerModel.
 */
using System.Threading.Tasks;
using Obberio.Repository.Services;

namespace Obberio.UI.Core.Services
{
    public interface IContactPickerService
    {
        Task<ContactPickerModel> Execute();
    }
}
