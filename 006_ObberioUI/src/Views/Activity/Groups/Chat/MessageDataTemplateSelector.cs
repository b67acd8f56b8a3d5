/*
 * Chooses which view renders a chat message. The constructor builds one template per message view
 * once, and each selection compares the item's runtime type name with four fixed names and reuses
 * the matching template.
 */
namespace Obberio.UI.Views.Activity.Groups.Chat;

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
        if (item is null)
        {
            return null;
        }

        // Matches on the short type name only, so the namespace is ignored. An item of any other
        // type gets null, just like a null item.
        return item.GetType().Name switch
        {
            "TextMessageViewModel" => textDataTemplate,
            "ActivityMessageViewModel" => activityDataTemplate,
            "MediaMessageViewModel" => mediaDataTemplate,
            "TradeMessageViewModel" => tradeDataTemplate,
            _ => null
        };
    }
}
