/*
 * Replaces ScrollView's vertical layout. The content is measured at the given width with unbounded
 * height and laid out at that height. The scroll extent is then set to match through ScrollView's
 * non-public ContentSize key, which each instance fetches once by reflection. On platforms other
 * than iOS, BottomInset is added to the measured height, and changing either inset invalidates
 * layout so LayoutChildren runs again. TopInset does not enter the height calculation.
 */
using System;
using System.Reflection;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class CustomScrollView : ScrollView
    {
        public static readonly BindableProperty TopInsetProperty =
            BindableProperty.Create(
                propertyName: nameof(TopInset),
                returnType: typeof(double),
                declaringType: typeof(CustomScrollView),
                defaultValue: 0.0,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnTopInsetChanged);

        public double TopInset
        {
            get => (double)GetValue(TopInsetProperty);
            set
            {
                if (TopInset == value)
                    return;
                SetValue(TopInsetProperty, value);
                OnPropertyChanged(nameof(TopInset));
            }
        }

        public static readonly BindableProperty BottomInsetProperty =
            BindableProperty.Create(
                propertyName: nameof(BottomInset),
                returnType: typeof(double),
                declaringType: typeof(CustomScrollView),
                defaultValue: 0.0,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnBottomInsetChanged);

        public double BottomInset
        {
            get => (double)GetValue(BottomInsetProperty);
            set
            {
                if (BottomInset == value)
                    return;
                SetValue(BottomInsetProperty, value);
                OnPropertyChanged(nameof(BottomInset));
            }
        }

        /// <summary>
        /// Base LayoutChildren is not called, so this method alone positions Content and sets
        /// ContentSize. A horizontal or Both orientation throws on every layout pass. With no
        /// Content, nothing is laid out and ContentSize is left as it was.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (this.Orientation != ScrollOrientation.Vertical)
                throw new System.NotSupportedException("Must use ScrollOrientation.Vertical");

            if (this.Content != null)
            {

                var contentHeight = this.GetContentHeight(width);

                //layout the children
                Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(this.Content, new Xamarin.Forms.Rectangle(x, y, width, contentHeight));

                //set the content sized so we can scroll!
                this.SetContentSize(width, contentHeight);
            }
        }

        /// <summary>
        /// For example, content that requests 500 with BottomInset 40 gives 540 on Android, leaving
        /// 40 units of empty scroll space after the content; on iOS the height stays 500. The
        /// content's margins are included in the measured height.
        /// </summary>
        private double GetContentHeight(double width)
        {
            var request = this.Content.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins);
            var height = request.Request.Height;

            if (Device.RuntimePlatform != Device.iOS)
                height += this.BottomInset;

            return height;
        }

        /// <summary>
        /// ContentSize has no public setter, so it is written through its property key. The Lazy
        /// runs the reflection lookup on the first call.
        /// </summary>
        private void SetContentSize(double width, double height)
        {
            this.SetValue(this._contentSizePropertyKey.Value, new Xamarin.Forms.Size(width, height));
        }

        private static BindablePropertyKey GetContentSizePropertyKey()
        {
            // Reads ScrollView's private static ContentSizePropertyKey field and returns null when
            // no field of that name is found.
            var bindablePropertyKey = typeof(ScrollView)
                                    .GetField("ContentSizePropertyKey", BindingFlags.NonPublic | BindingFlags.Static);

            if (bindablePropertyKey != null)
            {
                var value = bindablePropertyKey.GetValue(null);
                return (BindablePropertyKey)value;
            }

            return null;
        }

        private static void OnBottomInsetChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var csView = (CustomScrollView)bindable;

            if (Device.RuntimePlatform != Device.iOS)
                csView.InvalidateLayout();
        }

        private static void OnTopInsetChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var csView = (CustomScrollView)bindable;

            if (Device.RuntimePlatform != Device.iOS)
                csView.InvalidateLayout();
        }

        private Lazy<BindablePropertyKey> _contentSizePropertyKey = new Lazy<BindablePropertyKey>(GetContentSizePropertyKey);
    }
}
