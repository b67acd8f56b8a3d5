/*
 * Chooses a template for each discover feed item: user view models get the top-accounts template
 * and group view models get the top-groups template. Both templates are built once in the
 * constructor, and every later call returns one of those two instances.
 */
using Obberio.UI.Core.Views.Templates;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Discover.DataTemplateSelectors
{
    public class DiscoverFeedItemTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate topAccountDataTemplate;
        private readonly DataTemplate topGroupsDataTemplate;
        public DiscoverFeedItemTemplateSelector()
        {
            topAccountDataTemplate = new DataTemplate(typeof(TopAccountsTemplate));
            topGroupsDataTemplate = new DataTemplate(typeof(TopGroupsTemplate));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                case UserItemViewModel _:
                    return topAccountDataTemplate;
                case GroupItemViewModel _:
                    return topGroupsDataTemplate;
            }

            // Any other item gets null, including a null item, because a type pattern never
            // matches null.
            return null;
        }
    }
}
