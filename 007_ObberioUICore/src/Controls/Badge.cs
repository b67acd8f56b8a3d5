/*
 * A tappable achievement tile that stacks an image, a name label and a count label. Setting
 * ItemType picks the image name and looks up the localized title from the enum value's name.
 * Setting Count rewrites the count label. A tap runs Command with the current ItemType, but only
 * when CanExecute allows it. The constructor calls the ItemType handler itself, because the
 * default value never raises propertyChanged.
 */
using System.Windows.Input;
using Obberio.UI.Core.Models;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// One trade achievement: its picture, its name and how often it was awarded; a tap runs
    /// Command with the badge's type.
    /// </summary>
    public class Badge : StackLayout
    {
        public static readonly BindableProperty ItemTypeProperty =
            BindableProperty.Create(nameof(ItemType), typeof(BadgeType), typeof(Badge), default(BadgeType), propertyChanged: OnItemTypeChanged);

        /// <summary>
        /// For example, Count = 3 shows x3. The label starts as x0 to match the default 0, which
        /// raises no change.
        /// </summary>
        public static readonly BindableProperty CountProperty =
            BindableProperty.Create(nameof(Count), typeof(int), typeof(Badge), 0, propertyChanged: (b, o, n) => ((Badge)b).countLabel.Text = $"x{n}");

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Badge));

        private readonly Image image = new Image { HeightRequest = 60, Aspect = Aspect.AspectFit };
        private readonly Label nameLabel = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center };
        private readonly Label countLabel = new Label { FontSize = 12, HorizontalTextAlignment = TextAlignment.Center, Text = "x0" };

        public Badge()
        {
            Children.Add(image);
            Children.Add(nameLabel);
            Children.Add(countLabel);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (Command?.CanExecute(ItemType) == true)
                {
                    Command.Execute(ItemType);
                }
            };
            GestureRecognizers.Add(tap);
            OnItemTypeChanged(this, null, ItemType);
        }

        public BadgeType ItemType
        {
            get => (BadgeType)GetValue(ItemTypeProperty);
            set => SetValue(ItemTypeProperty, value);
        }

        public int Count
        {
            get => (int)GetValue(CountProperty);
            set => SetValue(CountProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        private static void OnItemTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var badge = (Badge)bindable;
            // The image name is badge_ plus the lower-cased enum name, while the resource key
            // keeps the enum's own case. For example, a value named FirstTrade would give
            // badge_firsttrade and ProfileBadges_Title_FirstTrade.
            badge.image.Source = $"badge_{newValue.ToString().ToLowerInvariant()}";
            badge.nameLabel.Text = Resx.Resources.ResourceManager.GetString($"ProfileBadges_Title_{newValue}", Resx.Resources.Culture);
        }
    }
}
