/*
 * Renders a SegmentedPage as a tab strip at the top, edged by two thin border views, above a frame
 * that holds only the current child page's native view. A tab tap sets CurrentPage. A CurrentPage
 * change selects the matching tab and swaps the frame's content, and the two directions meet
 * without looping. Tabs follow the page collection through PagesChanged, while colors and enabled
 * state follow property changes. Dispose tears down the child renderers and the subscriptions set
 * up in OnElementChanged.
 */
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Google.Android.Material.Tabs;
using Obberio.UI.Core.Controls;
using Color = Xamarin.Forms.Color;
using XFColor = Android.Graphics.Color;
using System.Collections.Specialized;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Obberio.UI.Droid.Extensions;

[assembly: ExportRenderer(typeof(SegmentedPage), typeof(Obberio.UI.Droid.Renderers.SegmentedPageRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class SegmentedPageRenderer : VisualElementRenderer<SegmentedPage>, TabLayout.IOnTabSelectedListener
    {
        /// <summary>
        /// With a zero margin the tab strip spans the full width.
        /// </summary>
        private const int tabMarginDp = 0;
        /// <summary>
        /// Alpha given to unselected tab text when no InactiveColor resource is defined.
        /// </summary>
        private const double UnselectedTabAlpha = 0.4;
        /// <summary>
        /// Default tab text color, read from the tab layout once before any custom color is
        /// applied, so a later reset to the default can restore it.
        /// </summary>
        private int? _defaultTextColor = null;
        private bool _disposed = false;
        private FrameLayout _topBorder;
        private TabLayout _tabLayout;
        private FrameLayout _frameLayout;
        private FrameLayout _bottomBorder;

        private IPageController PageController => Element;

        public SegmentedPageRenderer(Context context) : base(context)
        {
            AutoPackage = false;
        }

        void TabLayout.IOnTabSelectedListener.OnTabSelected(TabLayout.Tab tab)
        {
            if (Element == null)
                return;

            // Positions outside the child list are ignored. Setting CurrentPage raises a property
            // change that leads to ScrollToCurrentPage.
            int pageIndex = tab.Position;
            if (Element.Children.Count > pageIndex && pageIndex >= 0)
            {
                Element.CurrentPage = Element.Children[pageIndex];
            }
        }

        void TabLayout.IOnTabSelectedListener.OnTabReselected(TabLayout.Tab tab)
        {

        }

        void TabLayout.IOnTabSelectedListener.OnTabUnselected(TabLayout.Tab tab)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes the teardown run only once, even if Dispose is called again.
            if (disposing && !_disposed)
            {
                _disposed = true;

                RemoveAllViews();

                // Each child renderer is removed from its parent, disposed and unlinked from its
                // page, so GetRenderer no longer returns it for that page.
                foreach (Page child in Element.Children)
                {
                    IVisualElementRenderer renderer = Platform.GetRenderer(child);
                    if (renderer != null)
                    {
                        renderer.View.RemoveFromParent();
                        renderer.Dispose();
                    }

                    Platform.SetRenderer(child, null);
                }

                if (_tabLayout != null)
                {
                    _tabLayout.SetOnTabSelectedListener(null);
                    _tabLayout.Dispose();
                    _tabLayout = null;
                }

                if (_frameLayout != null)
                {
                    _frameLayout.Dispose();
                    _frameLayout = null;
                }

                if (Element != null)
                {
                    Element.PagesChanged -= OnPagesChanged;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Window attach and detach are forwarded to the page as Appearing and Disappearing.
            PageController.SendAppearing();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            PageController.SendDisappearing();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SegmentedPage> e)
        {
            base.OnElementChanged(e);

            // The context must be a FormsAppCompatActivity, or this cast throws.
            var activity = (FormsAppCompatActivity)Context;

            if (e.OldElement != null)
            {
                e.OldElement.PagesChanged -= OnPagesChanged;
            }

            if (e.NewElement != null)
            {
                // The views are built only for the first element; a later element reuses them.
                if (_tabLayout == null)
                {
                    // Inflated from the activity's tab layout resource when one is set; otherwise
                    // a fixed-mode tab layout that fills the width.
                    _tabLayout = FormsAppCompatActivity.TabLayoutResource > 0 ? activity.LayoutInflater.Inflate(FormsAppCompatActivity.TabLayoutResource, null).JavaCast<TabLayout>() : new TabLayout(activity) { TabMode = TabLayout.ModeFixed, TabGravity = TabLayout.GravityFill };

                    _frameLayout = new FrameLayout(activity)
                    {
                        LayoutParameters = new FrameLayout.LayoutParams(
                            ViewGroup.LayoutParams.MatchParent,
                            ViewGroup.LayoutParams.MatchParent,
                            GravityFlags.Fill
                        )
                    };

                    // Index 0 puts the page frame first in child order, so the tab layout and
                    // borders added after it draw on top.
                    AddView(_frameLayout, 0);

                    _tabLayout.SetOnTabSelectedListener(this);

                    AddView(_tabLayout);

                    _topBorder = new FrameLayout(Context);
                    AddView(_topBorder);

                    _bottomBorder = new FrameLayout(Context);
                    AddView(_bottomBorder);

                    // Creates one tab for each existing child page.
                    Reset();
                }

                var page = e.NewElement;

                if (page.CurrentPage != null)
                {
                    ScrollToCurrentPage();
                }

                // Subscribed after the first tabs exist, and removed again in Dispose or when the
                // element is replaced.
                page.PagesChanged += OnPagesChanged;

                UpdateTextColor();
                UpdateTabBackgroundColor();
                UpdateIsEnabled();
                UpdateLineColor();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "CurrentPage")
                ScrollToCurrentPage();
            else if (e.PropertyName == nameof(SegmentedPage.SegmentTextColor))
                UpdateTextColor();
            else if (e.PropertyName == SegmentedPage.SegmentBackgroundColorProperty.PropertyName)
                UpdateTabBackgroundColor();
            else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
                UpdateIsEnabled();
            else if (e.PropertyName == SegmentedPage.BorderColorProperty.PropertyName)
                UpdateLineColor();
        }

        /// <summary>
        /// Splits the height into a tab strip and a page area, reserving one dp for each border.
        /// For example, at density 2 with a 720 by 500 pixel area, each border is 2 px and height
        /// is 496. A tab layout that measures 96 px gets tabHeight 96, pageHeight is 400, and
        /// ContainerArea becomes 360 by 200 dp.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int tabMarginPx = (int)Context.ToPixels(tabMarginDp);
            int topSpacerSizePx = (int)Context.ToPixels(1);

            int bottomBorderPx = topSpacerSizePx;

            var height = b - t - topSpacerSizePx - bottomBorderPx;
            var width = r - l;

            _tabLayout.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(height, MeasureSpecMode.AtMost));
            // The tab height is the larger of the measured and minimum heights, but never more
            // than the available height.
            var tabHeight = System.Math.Min(height, System.Math.Max(_tabLayout.MeasuredHeight, _tabLayout.MinimumHeight));

            var pageHeight = height - tabHeight;

            Rectangle oldPageAreaRect = PageController.ContainerArea;
            var newPageAreaRect = new Rectangle(0, 0, Context.FromPixels(width), Context.FromPixels(pageHeight));

            // Assigned only when it differs, so a layout pass with the same size does not reassign
            // the page's container area.
            if (!oldPageAreaRect.Equals(newPageAreaRect))
            {
                PageController.ContainerArea = newPageAreaRect;
            }

            _topBorder.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(topSpacerSizePx, MeasureSpecMode.Exactly));

            _topBorder.Layout(0, 0, width, topSpacerSizePx);

            int interiorWidth = width - tabMarginPx;

            // Measured again with exact sizes now that the tab height is fixed.
            _tabLayout.Measure(MeasureSpecFactory.MakeMeasureSpec(interiorWidth, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(tabHeight, MeasureSpecMode.Exactly));

            _tabLayout.Layout(tabMarginPx, 0, interiorWidth, tabHeight);

            _bottomBorder.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(bottomBorderPx, MeasureSpecMode.Exactly));
            _bottomBorder.Layout(0, tabHeight, width, tabHeight + bottomBorderPx);

            var tabAndSpacersHeight = topSpacerSizePx + tabHeight;

            _frameLayout.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(pageHeight, MeasureSpecMode.Exactly));
            _frameLayout.Layout(0, tabAndSpacersHeight, width, b);

            base.OnLayout(changed, l, t, r, b);
        }

        private void OnPagesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Apply calls SetupPage for each inserted page, TeardownPage for each removed page,
            // and Reset when the whole collection is reset.
            e.Apply((o, i, c) => SetupPage((Page)o, i), (o, i) => TeardownPage((Page)o, i), Reset);

            if (Element.CurrentPage != null)
            {
                ScrollToCurrentPage();
            }
        }

        private void SetupPage(Page page, int index)
        {
            IVisualElementRenderer renderer = Platform.GetRenderer(page);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(page, Context);
                Platform.SetRenderer(page, renderer);
            }

            // The tab is inserted at the page's index, so tab positions match child indexes, which
            // OnTabSelected and ScrollToCurrentPage rely on.
            TabLayout.Tab tab = _tabLayout.NewTab();
            tab.SetText(page.Title);

            _tabLayout.AddTab(tab, index);
        }

        private void TeardownPage(Page page, int index)
        {
            // Unlinks the page from its renderer and removes the tab at the same index, keeping
            // tab positions aligned with the child list.
            Platform.SetRenderer(page, null);
            _tabLayout.RemoveTabAt(index);
        }

        private void Reset()
        {
            // Rebuilds the whole strip from the current children, numbering them from 0.
            _tabLayout.RemoveAllTabs();

            int index = 0;
            foreach (Page child in Element.Children)
            {
                SetupPage(child, index++);
            }
        }

        private void ScrollToCurrentPage()
        {
            // A CurrentPage that is not in the child list gives -1, for which GetTabAt returns
            // null, so no tab is selected. A tab is selected only when its position differs, so a
            // change that came from a tap does not select the same tab again.
            int pageIndex = Element.Children.IndexOf(Element.CurrentPage);
            if (pageIndex != _tabLayout.SelectedTabPosition)
            {
                var tab = _tabLayout?.GetTabAt(pageIndex);
                tab?.Select();
            }

            RenderSegment();
        }

        private void RenderSegment()
        {
            // The keyboard is hidden and the frame emptied before anything else, even when there
            // is no current page. The page's renderer is created and stored on first use, so
            // SetupPage and this method share one renderer per page.
            var currentPage = Element.CurrentPage;
            Context.HideKeyboard(this);
            _frameLayout.RemoveAllViews();

            if (currentPage == null) return;

            var renderer = Platform.GetRenderer(currentPage);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(currentPage, Context);
                Platform.SetRenderer(currentPage, renderer);
            }

            _frameLayout.AddView(renderer.View);
        }

        private void UpdateTextColor()
        {
            if (_disposed) return;

            if (_tabLayout == null)
                return;

            if (_defaultTextColor == null)
            {
                _defaultTextColor = _tabLayout.TabTextColors.DefaultColor;
            }

            var selectedColor = Element.SegmentTextColor;
            var selectedColorValue = selectedColor.ToAndroid().ToArgb();

            if (!selectedColor.IsDefault())
            {
                // The app-wide InactiveColor resource is used when it holds a Color. A missing or
                // non-Color value falls back to the selected color at 0.4 alpha; opaque white, for
                // example, gives an alpha byte of 102 with the same RGB.
                var color = Application.Current.Resources.TryGetValue("InactiveColor", out var inactiveColor) ? inactiveColor as Color? : null;
                var unselectedColorValue = color == null ? ApplyAlphaToColor(selectedColor, UnselectedTabAlpha) : color.Value.ToAndroid().ToArgb();

                _tabLayout.SetTabTextColors(unselectedColorValue, selectedColorValue);
                _tabLayout.SetSelectedTabIndicatorColor(selectedColorValue);
            }
            else if (selectedColor.IsDefault())
            {
                // Both tab states and the indicator go back to the default color captured on the
                // first call.
                _tabLayout.SetTabTextColors(_defaultTextColor.Value, _defaultTextColor.Value);
                _tabLayout.SetSelectedTabIndicatorColor(_defaultTextColor.Value);
            }
        }

        protected void UpdateTabBackgroundColor()
        {
            if (_disposed) return;

            if (_tabLayout == null)
                return;

            Color backgroundColor = Element.SegmentBackgroundColor;
            XFColor androidColor = backgroundColor.ToAndroid();

            // A default color leaves the current background as it is rather than resetting it.
            if (!backgroundColor.IsDefault())
            {
                _tabLayout.SetBackgroundColor(androidColor);
            }
        }

        private static int ApplyAlphaToColor(Color color, double alpha)
        {
            // Keeps the RGB channels and replaces only the alpha; the Android value packs the
            // result as ARGB.
            var alphaColor = new Color(color.R, color.G, color.B, alpha);

            var value = alphaColor.ToAndroid().ToArgb();

            return value;
        }

        private void UpdateIsEnabled()
        {
            var isEnabled = Element.IsEnabled;
            // Expects the tab layout's first child to be the LinearLayout strip that holds one
            // view per tab; each tab view's Clickable follows IsEnabled.
            var tabStrip = (LinearLayout)_tabLayout.GetChildAt(0);
            tabStrip.Enabled = isEnabled;
            for (int i = 0; i < tabStrip.ChildCount; i++)
            {
                var tabView = tabStrip.GetChildAt(i);
                if (tabView != null)
                    tabView.Clickable = isEnabled;
            }
        }

        private void UpdateLineColor()
        {
            // Both borders take the element's BorderColor.
            XFColor color = Element.BorderColor.ToAndroid();
            _topBorder.SetBackgroundColor(color);
            _bottomBorder.SetBackgroundColor(color);
        }
    }
}
