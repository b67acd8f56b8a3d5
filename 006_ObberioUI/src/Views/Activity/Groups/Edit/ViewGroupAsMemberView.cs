/*
 * Builds a group page in code for a group member. It shows an avatar with the group's initials, or
 * a picture once one exists, along with a mute checkbox and buttons to leave the group, view
 * members and update. Every control gets its data and commands from the binding context by
 * property name, so the view keeps no state of its own. Colors and button styles are looked up in
 * the application's resources, which must already hold those keys when the page is constructed.
 */
using Obberio.UI.Controls;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views.Activity.Groups.Edit;
using Syncfusion.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Obberio.UI.ValueConverters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Converters;

namespace Obberio.UI.Views.Activity.Groups.Edit;

[XamlFilePath("Views/Activity/Groups/Edit/ViewGroupAsMemberView.xaml")]
public class ViewGroupAsMemberView : BaseView
{
public ViewGroupAsMemberView()
{
// This dictionary is assigned before any control is built because the avatar's image setter reads
// "GroupImageConverterKey" from it; building the avatar first would fail that lookup.
Resources = new ResourceDictionary
{
{ "GroupImageConverterKey", new GroupImageConverter() },
{ "ByteArrayToImageSourceConverter", new ByteArrayToImageSourceConverter() },
{ "IsNotNullConverter", new IsNotNullConverter() },
{ "ItemTemplate", new DataTemplate(() =>            {
                // The factory runs once per templated item, so each item gets its own
                // GroupMemberView.
                GroupMemberView groupMemberView= new ();
                return groupMemberView;
            }
) }
};
BackgroundColor = (Color)Application.Current!.Resources["PageBackgroundColor"];
var mainStackLayout = new StackLayout
{
Spacing = 0,
Margin = new Thickness(20, 20, 20, 0),
VerticalOptions = LayoutOptions.Fill,
BackgroundColor = (Color)Application.Current!.Resources["PageBackgroundColor"!]
};
var avatarView = new SfAvatarView
{
HorizontalOptions = LayoutOptions.Center,
VerticalOptions = LayoutOptions.Center,
AvatarSize = AvatarSize.ExtraLarge,
ContentType = ContentType.Initials,
InitialsColor = (Color)Application.Current!.Resources["PrimaryTextColor"!],
InitialsType = InitialsType.DoubleCharacter,
Stroke = new SolidColorBrush((Color)Application.Current!.Resources["PrimaryTextColor"!]),
StrokeThickness = 1,
BackgroundColor = Colors.Transparent,
AvatarShape = AvatarShape.Circle,
Triggers =
{
new DataTrigger(typeof(SfAvatarView))
{
// The trigger compares the IsNullConverter result for PictureUploaded with "False". When they
// match, the avatar switches from Initials to Custom content and takes its image from
// GroupImageConverter, fed with GroupId and PictureUploaded.
Binding = new Binding("PictureUploaded",
converter: (IValueConverter)Application.Current!.Resources["IsNullConverter"]
),
Value = "False",
Setters =
{
new Setter
{
Property = SfAvatarView.ImageSourceProperty,
Value = new MultiBinding()
{
Converter = (IMultiValueConverter)Resources["GroupImageConverterKey"],
Bindings = { new Binding("GroupId"), new Binding("PictureUploaded") }
}
},
new Setter
{
Property = VisualElement.IsVisibleProperty,
Value = true
},
new Setter
{
Property = SfAvatarView.ContentTypeProperty,
Value = ContentType.Custom
}
}
}
}
};
// AvatarName supplies the two letters shown while the content type stays Initials.
avatarView.SetBinding(SfAvatarView.AvatarNameProperty, new Binding("Name"));
mainStackLayout.Children.Add(avatarView);
var isMutedCheckBox = new CheckBoxWithLabel()
{
Label = AppResources.CreateGroupView_MuteGroup,
};
isMutedCheckBox.SetBinding(CheckBoxWithLabel.IsCheckedProperty, new Binding("IsMuted"));
mainStackLayout.Children.Add(isMutedCheckBox);
// EndAndExpand lets this button take the stack's spare vertical space, pushing it and the buttons
// after it toward the bottom.
var leaveGroupButton = new Button()
{
Margin = new Thickness(0, 20, 0, 0),
Text = AppResources.ViewGroupAsMemberView_LeaveGroup,
HeightRequest = 40,
HorizontalOptions = LayoutOptions.Fill,
VerticalOptions = LayoutOptions.EndAndExpand,
BackgroundColor = Colors.Transparent,
TextColor = Colors.Red,
FontSize = 12,
CornerRadius = 7,
BorderWidth = 1,
BorderColor = (Color)Application.Current!.Resources["LossColor"!],
IsVisible = true
};
leaveGroupButton.SetBinding(Button.CommandProperty, new Binding("LeaveGroupCommand"));
mainStackLayout.Children.Add(leaveGroupButton);
var viewMembersButton = new Button()
{
Margin = new Thickness(0, 10, 0, 0),
Style = (Style)Application.Current!.Resources["SecondaryButtonStyle"],
HorizontalOptions = LayoutOptions.Fill,
Text = "View members"
};
viewMembersButton.SetBinding(Button.CommandProperty, new Binding("MembersCommand"));
mainStackLayout.Children.Add(viewMembersButton);
var updateButton = new Button()
{
Margin = new Thickness(0,10,0,20),
Style = (Style)Application.Current!.Resources["PrimaryButtonStyle"],
HorizontalOptions = LayoutOptions.Fill,
Text = "Update"
};
updateButton.SetBinding(Button.CommandProperty, new Binding("UpdateCommand"));
mainStackLayout.Children.Add(updateButton);
// Content is set only after all four children have been added.
Content = mainStackLayout;
}
}
