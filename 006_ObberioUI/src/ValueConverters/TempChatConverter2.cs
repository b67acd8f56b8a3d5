using Microsoft.Maui.Controls;
using Obberio.UI.Views.Activity.Groups.Chat;
using BaseMessageViewModel = Obberio.UI.Core.Views.Groups.Chat.BaseMessageViewModel;

namespace Obberio.UI.ValueConverters;

/// <summary>
/// This returns true when the previous message comes from a different user or either message has no
/// SentTime.
/// </summary>
public class TempChatConverter2 : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is not IList<BaseMessageViewModel> collection)
            return true;
        if (parameter is not BindableObject bindableObject)
            return true;

        if (bindableObject.BindingContext is not BaseMessageViewModel item)
            return true;

        var previousIndex = collection.IndexOf(item) - 1;
        // Both index 0 and a missing item, where IndexOf gives -1, make previousIndex 0 or less
        // and return true. An item at index 1 is therefore never compared with index 0.
        if (previousIndex <= 0 || previousIndex > collection.Count - 1)
            return true;

        var previous = collection[previousIndex];

        //null SentTimes are system messages, which will always be the first message containing the text with the group name. Hence the
        //first message displayed on screen and should always have the timestamp.
        if (!previous.SentTime.HasValue || !item.SentTime.HasValue)
            return true;

        return previous.UserId != item.UserId;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
