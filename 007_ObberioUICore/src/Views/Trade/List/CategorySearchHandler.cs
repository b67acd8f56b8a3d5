/*
 * Passes every change of the search text to the handler's Command, with the new query as its
 * parameter.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade.List
{
    public class CategorySearchHandler : SearchHandler
    {
        protected override void OnQueryChanged(string oldValue, string newValue)
        {
            Command?.Execute(newValue);
        }
    }
}
