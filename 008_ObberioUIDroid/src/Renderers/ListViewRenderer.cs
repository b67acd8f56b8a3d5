/*
 * Adds attached-property options to the Xamarin.Forms Android list view: no row highlight, blocked
 * scrolling, top and bottom insets, flipping, and clearing an animation. The renderer acts as its
 * own touch listener and swallows move events while scrolling is disabled. Highlight, scrolling
 * and insets are applied when an element attaches. Insets, flipping and animation also follow
 * later property changes, while the highlight and scroll flags do not.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Obberio.UI.Core.Extensions;

[assembly: ExportRenderer(typeof(Xamarin.Forms.ListView), typeof(Obberio.UI.Droid.Renderers.ListViewRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class ListViewRenderer : Xamarin.Forms.Platform.Android.ListViewRenderer, Android.Views.View.IOnTouchListener
    {
        /// <summary>
        /// Cached copy of the element's scroll flag, read on every touch.
        /// </summary>
        private bool _scrollEnabled = true;

        public ListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Touches on the list pass through OnTouch first.
                Control.SetOnTouchListener(this);
                UpdateRowHighlight();
                UpdateIsScrollEnabled();
                UpdateInsets();
            }

            // Also runs for a null NewElement, as long as the native control exists.
            if (Control != null)
            {
                UpdateFlipped();
                UpdateAnimated();
                // Turns off nested scrolling with any scrolling parent.
                Control.NestedScrollingEnabled = false;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == ListViewExtensions.TopInsetProperty.PropertyName || e.PropertyName == ListViewExtensions.BottomInsetProperty.PropertyName)
                UpdateInsets();

            if (e.PropertyName == ListViewExtensions.IsFlippedProperty.PropertyName)
                UpdateFlipped();

            if (e.PropertyName == ListViewExtensions.IsAnimatedProperty.PropertyName)
                UpdateAnimated();
        }

        public bool OnTouch(Android.Views.View v, MotionEvent e)
        {
            // Consuming move events stops dragging; every other event returns false and reaches
            // the list, so taps still work.
            if (!_scrollEnabled && e.Action == MotionEventActions.Move)
                return true;

            return false;
        }

        private void UpdateRowHighlight()
        {
            if (Element.GetDisableRowHighlight())
                Control.SetSelector(Android.Resource.Color.Transparent);
        }

        private void UpdateIsScrollEnabled()
        {
            _scrollEnabled = Element.GetIsScrollEnabled();
        }

        private void UpdateInsets()
        {
            var listView = Element;
            // Insets are rounded to int by Convert.ToInt32 (10.5 becomes 10, 11.5 becomes 12) and
            // used as pixel padding.
            var top = Convert.ToInt32(listView.GetTopInset());
            var bottom = Convert.ToInt32(listView.GetBottomInset());

            // Skips the work when the padding already matches.
            if (top == Control.PaddingTop && bottom == Control.PaddingBottom)
                return;

            // With clip-to-padding off, rows scroll through the inset areas instead of being cut
            // off at them.
            Control.SetClipToPadding(false);
            // Left and right padding come from the renderer view itself, not from the list.
            Control.SetPadding(PaddingLeft, top, PaddingRight, bottom);
        }

        private void UpdateFlipped()
        {
            if (Control == null) return;

            if (Element.GetIsFlipped())
            {
                // Rotating by 180 degrees turns the list upside down; the scroll bar is hidden
                // because it would move to the other side.
                Control.Rotation = 180f;
                Control.VerticalScrollBarEnabled = false;
            }
            else
            {
                Control.Rotation = 0f;
                Control.VerticalScrollBarEnabled = true;
            }
        }

        private void UpdateAnimated()
        {
            if (Element == null) return;

            var animated = Element.GetIsAnimated();
            // Only a true flag clears the control's animation; false leaves it running.
            if (!animated) return;

            Control.ClearAnimation();
        }
    }
}
