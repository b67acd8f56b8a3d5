/*
 * Picks the view used to draw each chat row by matching the row's view-model class to a view
 * template. The seven templates are built once in the constructor and returned on every call, so
 * all rows of one kind share a single template instance. Chat lists call OnSelectTemplate for each
 * item as they lay out rows.
 */
using Obberio.UI.Core.Views.Activity.Groups.Chat;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    public class MessageDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate textDataTemplate;
        private readonly DataTemplate eventDataTemplate;
        private readonly DataTemplate dateDataTemplate;
        private readonly DataTemplate mediaDataTemplate;
        private readonly DataTemplate tradeDataTemplate;
        private readonly DataTemplate newMessageDataTemplate;
        private readonly DataTemplate welcomeEventDataTemplate;

        public MessageDataTemplateSelector()
        {
            textDataTemplate = new DataTemplate(typeof(TextMessageView));
            eventDataTemplate = new DataTemplate(typeof(EventMessageView));
            dateDataTemplate = new DataTemplate(typeof(DateMessageView));
            mediaDataTemplate = new DataTemplate(typeof(MediaMessageView));
            tradeDataTemplate = new DataTemplate(typeof(TradeMessageView));
            newMessageDataTemplate = new DataTemplate(typeof(NewMessageView));
            welcomeEventDataTemplate = new DataTemplate(typeof(WelcomeEventMessageView));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Matching uses only the short class name, not the type hierarchy, so a subclass with
            // its own name falls through; for example, an item of type MediaMessageViewModel gets
            // the media template.
            switch (item.GetType().Name)
            {
                case nameof(TextMessageViewModel):
                    return textDataTemplate;
                case nameof(EventMessageViewModel):
                    return eventDataTemplate;
                case nameof(DateMessageViewModel):
                    return dateDataTemplate;
                case nameof(MediaMessageViewModel):
                    return mediaDataTemplate;
                case nameof(TradeMessageViewModel):
                    return tradeDataTemplate;
                case nameof(NewMessageViewModel):
                    return newMessageDataTemplate;
                case nameof(WelcomeEventMessageViewModel):
                    return welcomeEventDataTemplate;
            }

            // Any other item type reaches here and gets no template.
            return null;
        }
    }
}
