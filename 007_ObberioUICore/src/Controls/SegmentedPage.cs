using Obberio.UI.Core.Views;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// A MultiPage representing a segmented page control.
    /// </summary>
    public class SegmentedPage : MultiPage<Page>
    {
        /// <summary>
        /// Bindable property used to store the Text Color of the segmented page
        /// </summary>
        public static readonly BindableProperty SegmentTextColorProperty =
            BindableProperty.Create(
                nameof(SegmentTextColor),
                typeof(Color),
                typeof(SegmentedPage),
                Color.Default,
                BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the text color for the segmented page
        /// </summary>
        /// <value>Text Color for the segmented page.</value>
        public Color SegmentTextColor
        {
            get => (Color)GetValue(SegmentTextColorProperty);
            set
            {
                // An equal colour returns here, so setting the same value never writes the
                // property and never raises a change notification.
                if (SegmentTextColor == value)
                {
                    return;
                }

                SetValue(SegmentTextColorProperty, value);
                OnPropertyChanged(nameof(SegmentTextColor));
            }
        }

        /// <summary>
        /// Bindable property used to store the Background Color of the segmented page
        /// </summary>
        public static readonly BindableProperty SegmentBackgroundColorProperty =
            BindableProperty.Create(
                nameof(SegmentBackgroundColor),
                typeof(Color),
                typeof(SegmentedPage),
                Color.Default,
                BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the background/fill color for the segmented page.
        /// </summary>
        /// <value>Background Color for the Page.</value>
        public Color SegmentBackgroundColor
        {
            get => (Color)GetValue(SegmentBackgroundColorProperty);
            set
            {
                if (SegmentBackgroundColor == value)
                {
                    return;
                }

                SetValue(SegmentBackgroundColorProperty, value);
                OnPropertyChanged(nameof(SegmentBackgroundColor));
            }
        }

        /// <summary>
        /// Bindable property used to store the Border Color of the segmented page
        /// </summary>
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(
                nameof(BorderColor),
                typeof(Color),
                typeof(SegmentedPage),
                Color.Default,
                BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the border color for the segmented page.
        /// </summary>
        /// <value>Border Color for the Page.</value>
        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set
            {
                if (BorderColor == value)
                {
                    return;
                }

                SetValue(BorderColorProperty, value);
                OnPropertyChanged(nameof(BorderColor));
            }
        }

        /// <inheritdoc />
        protected override Page CreateDefault(object item)
        {
            var page = new Page();
            // A null item leaves the page with Page's default title; any other item is shown
            // through its ToString, so the item 5 gives the title "5".
            if (item != null)
            {
                page.Title = item.ToString();
            }

            return page;
        }


        /// <inheritdoc />
        protected override void OnAppearing()
        {
            // The base behaviour runs first, then the view model hears that the page appeared. A
            // binding context that is null or not INavigationAware gets no call.
            base.OnAppearing();
            (BindingContext as INavigationAware)?.OnViewAppearing();
        }

        /// <inheritdoc />
        protected override void OnDisappearing()
        {
            // The base behaviour runs first, then the view model hears that the page disappeared.
            // A null or non-INavigationAware binding context is skipped.
            base.OnDisappearing();
            (BindingContext as INavigationAware)?.OnViewDisappearing();
        }
    }
}
