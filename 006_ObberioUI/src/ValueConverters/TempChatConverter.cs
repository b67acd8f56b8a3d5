/*
 * A binding converter that returns true when a chat message is the last in a run from the same
 * sender. It finds the bound message in the list and compares its UserId with the next message's
 * UserId.
 */
using Microsoft.Maui.Controls;
using Obberio.UI.Views.Activity.Groups.Chat;
using BaseMessageViewModel = Obberio.UI.Core.Views.Groups.Chat.BaseMessageViewModel;

namespace Obberio.UI.ValueConverters;

public class TempChatConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // A missing list, parameter or bound message yields true, so the decorated element still
        // shows.
        if (value is not IList<BaseMessageViewModel> collection)
            return true;
        if (parameter is not BindableObject bindableObject)
            return true;

        if (bindableObject.BindingContext is not BaseMessageViewModel item)
            return true;

        // For senders A, A, B, the first item gives false, the second gives true, and the last
        // gives true because it has no next item. An item that is not in the list gets IndexOf -1,
        // so it is compared with the first message.
        var nextIndex = collection.IndexOf(item) + 1;
        if (nextIndex > collection.Count - 1)
            return true;

        var next = collection[nextIndex];
        return next.UserId != item.UserId;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
