/*
 * Contract exposing a list of pages and a settable current page.
 */
using System.Collections.Generic;


namespace Obberio.UI.Core.Views
{
    public interface ITabbedViewModel
    {
        List<INavigationAware> Pages { get; }
        INavigationAware CurrentPage { get; set; }
    }        
}
