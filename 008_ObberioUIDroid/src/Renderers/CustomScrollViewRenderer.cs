/*
 * Android renderer for CustomScrollView that turns TopInset into top padding on the native scroll
 * view, once when an element is attached and again whenever TopInset changes. MeasureSpecFactory
 * reads and builds Android measure specs, which keep the mode in the top two bits and the size in
 * the rest.
 */
using Android.Content;
using System;
using System.ComponentModel;
using Obberio.UI.Core.Controls;
using XForms = Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomScrollView), typeof(Obberio.UI.Droid.Renderers.CustomScrollViewRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public static class MeasureSpecFactory
    {
        public static int GetSize(int measureSpec)
        {
            const int MODE_MASK = 0x3 << 30;
            return measureSpec & ~MODE_MASK;
        }

        public static int MakeMeasureSpec(int size, Android.Views.MeasureSpecMode mode)
        {
            // Adding the mode works like OR only while size fits in the low 30 bits.
            return size + (int)mode;
        }
    }
    public class CustomScrollViewRenderer : XForms.ScrollViewRenderer
    {
        public CustomScrollViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(XForms.VisualElementChangedEventArgs e)
        {
            // Handlers move from the old element to the new one, so a replaced element no longer
            // changes this renderer's padding.
            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= HandlePropertyChanged;
            }

            if (e.NewElement != null)
            {
                e.NewElement.PropertyChanged += HandlePropertyChanged;
            }

            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                SetTopPadding();
            }
        }

        void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to TopInset are handled. The initial inset is applied when the element
            // is attached.
            if (e.PropertyName == CustomScrollView.TopInsetProperty.PropertyName)
            {
                SetTopPadding();
            }
        }

        void SetTopPadding()
        {
            // TopInset is used directly as pixels; Convert.ToInt32 rounds halves to even, so 24.5
            // gives 24 and 25.5 gives 26.
            int insetTop = Convert.ToInt32(((CustomScrollView)Element).TopInset);

            // An unchanged inset returns early, which avoids a padding reset and relayout.
            if (insetTop == PaddingTop)
            {
                return;
            }

            // With clipping off, content can scroll up into the padded area instead of being cut
            // off at the inset.
            SetClipToPadding(false);

            SetPadding(PaddingLeft, insetTop, PaddingRight, PaddingBottom);
        }
    }
}
