/*
 * Maps each chat message view model to the view that renders it, for use as a list's item template
 * selector. The four templates are built once in the constructor and reused for every item, and
 * selection matches on the item's runtime type name.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class MessageDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate textDataTemplate;
        private readonly DataTemplate activityDataTemplate;
        private readonly DataTemplate mediaDataTemplate;
        private readonly DataTemplate tradeDataTemplate;

        public MessageDataTemplateSelector()
        {
            textDataTemplate = new DataTemplate(typeof(TextMessageView));
            activityDataTemplate = new DataTemplate(typeof(ActivityMessageView));
            mediaDataTemplate = new DataTemplate(typeof(MediaMessageView));
            tradeDataTemplate = new DataTemplate(typeof(TradeMessageView));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item == null) return null;

            // Matching on the simple type name rather than the type means an instance of a derived
            // class gets null, and so does any unlisted type.
            return item.GetType().Name switch
            {
                nameof(TextMessageViewModel) => textDataTemplate,
                nameof(ActivityMessageViewModel) => activityDataTemplate,
                nameof(MediaMessageViewModel) => mediaDataTemplate,
                nameof(TradeMessageViewModel) => tradeDataTemplate,
                _ => null
            };
        }
    }
}
