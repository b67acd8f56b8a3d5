using Obberio.UI.Core.Views.Groups.Edit;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public partial class CreateGroupView : BaseBottomButtonView
    {
        private const string SeparatorStyleKey = "SeparatorStyle";

        internal DataTemplate SeparatorTemplate => new DataTemplate(CreateSeparator);

        internal DataTemplate GroupMemberTemplate => new DataTemplate(CreateGroupMember);

        private object CreateSeparator()
        {
            var separator = new BoxView
            {
                Margin = new Thickness(20, 0, 0, 0)
            };
            separator.Style = FindStyle(SeparatorStyleKey);
            return separator;
        }

        private object CreateGroupMember()
        {
            return new GroupMemberView();
        }

        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
