// Stand-in for Syncfusion.Maui.Core's SfAvatarView: shows the initials of AvatarName, or ImageSource when
// ContentType is Custom. Also holds the Charts axis interval enum and the Popup namespace that 006 names.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Core
{
    public enum ContentType { Default, Initials, Custom, AvatarCharacter, Group }
    public enum InitialsType { SingleCharacter, DoubleCharacter }
    public enum AvatarShape { Circle, Square, Custom }
    public enum AvatarSize { ExtraSmall, Small, Medium, Large, ExtraLarge }

    public class SfAvatarView : ContentView
    {
        public static readonly BindableProperty AvatarNameProperty = BindableProperty.Create(nameof(AvatarName), typeof(string), typeof(SfAvatarView), null, propertyChanged: Refresh);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(SfAvatarView), null, propertyChanged: Refresh);
        public static readonly BindableProperty ContentTypeProperty = BindableProperty.Create(nameof(ContentType), typeof(ContentType), typeof(SfAvatarView), ContentType.Default, propertyChanged: Refresh);
        public static readonly BindableProperty InitialsTypeProperty = BindableProperty.Create(nameof(InitialsType), typeof(InitialsType), typeof(SfAvatarView), InitialsType.SingleCharacter, propertyChanged: Refresh);
        public static readonly BindableProperty InitialsColorProperty = BindableProperty.Create(nameof(InitialsColor), typeof(Color), typeof(SfAvatarView), Colors.Black);
        public static readonly BindableProperty AvatarShapeProperty = BindableProperty.Create(nameof(AvatarShape), typeof(AvatarShape), typeof(SfAvatarView), AvatarShape.Circle);
        public static readonly BindableProperty AvatarSizeProperty = BindableProperty.Create(nameof(AvatarSize), typeof(AvatarSize), typeof(SfAvatarView), AvatarSize.Medium);
        public static readonly BindableProperty StrokeProperty = BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(SfAvatarView), null);
        public static readonly BindableProperty StrokeThicknessProperty = BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(SfAvatarView), 0d);

        public string AvatarName { get => (string)GetValue(AvatarNameProperty); set => SetValue(AvatarNameProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public ContentType ContentType { get => (ContentType)GetValue(ContentTypeProperty); set => SetValue(ContentTypeProperty, value); }
        public InitialsType InitialsType { get => (InitialsType)GetValue(InitialsTypeProperty); set => SetValue(InitialsTypeProperty, value); }
        public Color InitialsColor { get => (Color)GetValue(InitialsColorProperty); set => SetValue(InitialsColorProperty, value); }
        public AvatarShape AvatarShape { get => (AvatarShape)GetValue(AvatarShapeProperty); set => SetValue(AvatarShapeProperty, value); }
        public AvatarSize AvatarSize { get => (AvatarSize)GetValue(AvatarSizeProperty); set => SetValue(AvatarSizeProperty, value); }
        public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }

        /// <summary>
        /// Only AvatarName, ImageSource, ContentType and InitialsType refresh the view in this
        /// stub. InitialsColor, AvatarShape, AvatarSize, Stroke and StrokeThickness are stored but
        /// never reach the Label. Syncfusion's control uses them to colour the initials and to
        /// size, shape and border the avatar.
        /// </summary>
        private static void Refresh(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (SfAvatarView)bindable;
            if (view.ContentType == ContentType.Custom)
            {
                view.Content = new Image { Source = view.ImageSource };
                return;
            }
            var words = (view.AvatarName ?? string.Empty).Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            var initials = words.Length == 0 ? string.Empty
                : view.InitialsType == InitialsType.DoubleCharacter && words.Length > 1 ? $"{words[0][0]}{words[^1][0]}"
                : words[0].Substring(0, 1);
            view.Content = new Label { Text = initials.ToUpperInvariant() };
        }
    }
}

namespace Syncfusion.Maui.Charts
{
    public enum DateTimeIntervalType { Auto, Milliseconds, Seconds, Minutes, Hours, Days, Months, Years }
}

namespace Syncfusion.Maui.Popup
{
    public enum PopupButtonAppearanceMode { OneButton, TwoButton }
}
