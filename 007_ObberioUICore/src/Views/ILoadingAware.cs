/*
 * Contract for an object whose loading flag callers can read and set.
 */
namespace Obberio.UI.Core.Views
{
    public interface ILoadingAware
    {
        bool IsLoading { get; set; }
    }      
}
