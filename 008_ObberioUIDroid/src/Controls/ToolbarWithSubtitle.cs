/*
 * Android toolbar that shows its title in its own bold TextView and offers show, hide and text
 * setters for a primary button, a cancel button with its wrapping layout, and an optional icon.
 * The child views are looked up once, when the toolbar finishes inflating from a layout, so every
 * other member relies on that layout holding views with the referenced ids. The base toolbar's
 * title is kept out of the way so only the custom TextView shows text. Navigation clicks are
 * wrapped so the supplied listener runs after a short delay.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ElementResources = Obberio.UI.Droid.Resource.Id;
using Button = Android.Widget.Button;
using View = Android.Views.View;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Obberio.UI.Droid.Controls
{
    [Android.Runtime.Register("obberio.ui.droid.controls.ToolbarWithSubtitle")]
    public class ToolbarWithSubtitle : AndroidX.AppCompat.Widget.Toolbar
    {
        private TextView titleTextView;
        private ImageView imageView;
        /// <summary>
        /// Remembers the image last passed to SetImage, so a repeat call with the same file name is
        /// skipped.
        /// </summary>
        private FileImageSource lastImage = null;
        private Button primaryButton;
        private Button customCancelButton;
        private LinearLayout toolbarCustomCancelButtonLayout;

        protected ToolbarWithSubtitle(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ToolbarWithSubtitle(Context context) : base(context)
        {

        }

        public ToolbarWithSubtitle(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public ToolbarWithSubtitle(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }

        public override Java.Lang.ICharSequence TitleFormatted
        {
            // Reads come from the custom title view rather than from the base toolbar's own title.
            get => titleTextView.TextFormatted;
            set
            {
                //  Need to override this so nothing happens.
            }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            titleTextView = FindViewById<TextView>(ElementResources.titleTV);
            // The font file must be present in the app's assets for the typeface to load.
            var typeFace = Typeface.CreateFromAsset(this.Context.Assets, "Roboto-Bold.ttf");
            titleTextView.SetTypeface(typeFace, TypefaceStyle.Normal);
            imageView = FindViewById<ImageView>(ElementResources.toolbarPairingIcon);
            imageView.Visibility = ViewStates.Gone;

            Title = " ";

            primaryButton = FindViewById<Button>(ElementResources.toolbarPrimaryButton);
            customCancelButton = FindViewById<Button>(ElementResources.toolbarCustomCancelButton);
            toolbarCustomCancelButtonLayout = FindViewById<LinearLayout>(ElementResources.toolbarCustomCancelButtonLayout);

        }

        public void SetTitle(string title)
        {
            // Writes straight into the custom title view and leaves the base Title alone, so the
            // overridden TitleFormatted getter returns this text.
            titleTextView.Text = title;

            return;
        }

        public bool IsPrimaryButtonVisibile()
        {
            return primaryButton.Visibility == ViewStates.Visible;
        }

        public void ShowPrimaryButton()
        {
            primaryButton.Visibility = ViewStates.Visible;
        }

        public void HidePrimaryButton()
        {
            // Invisible rather than Gone, so the button keeps its space and the rest of the
            // toolbar does not shift.
            primaryButton.Visibility = ViewStates.Invisible;
        }

        public void SetPrimaryButtonText(string text)
        {
            primaryButton.Text = text;
        }

        public bool IsCustomCancelButtonVisible()
        {
            return customCancelButton.Visibility == ViewStates.Visible;
        }

        public void ShowCustomCancelButton()
        {
            customCancelButton.Visibility = ViewStates.Visible;
            toolbarCustomCancelButtonLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The button becomes Invisible but its wrapping layout becomes Gone, so the cancel area
        /// takes no room while hidden; ShowCustomCancelButton makes both visible again.
        /// </summary>
        public void HideCustomCancelButton()
        {
            customCancelButton.Visibility = ViewStates.Invisible;
            toolbarCustomCancelButtonLayout.Visibility = ViewStates.Gone;
        }

        public void SetCustomCancelButtonText(string text)
        {
            customCancelButton.Text = text;
        }

        /// <summary>
        /// Compares by file name. Two sources naming the same file count as equal and nothing
        /// changes, and null against null also returns early. A null image hides the view and
        /// clears it to transparent. Otherwise the drawable is looked up by name, and any exception
        /// from the lookup hides the view in the same way.
        /// </summary>
        public void SetImage(FileImageSource image)
        {
            if (image?.File == lastImage?.File)
            {
                return;
            }

            lastImage = image;

            if (image is null)
            {
                imageView.Visibility = ViewStates.Gone;
                imageView.SetImageResource(Android.Resource.Color.Transparent);
                return;
            }

            try
            {
                var resourceId = ResourceManager.GetDrawableByName(image.File);

                // A zero id means no drawable of that name was found, and the view is left as it
                // was.
                if (resourceId != 0)
                {
                    imageView.SetImageResource(resourceId);
                    imageView.Visibility = ViewStates.Visible;
                }
            }
            catch
            {
                imageView.Visibility = ViewStates.Gone;
                imageView.SetImageResource(Android.Resource.Color.Transparent);
                return;
            }
        }

        /// <summary>
        /// Every navigation listener is wrapped in ClickListener before it reaches the base
        /// toolbar.
        /// </summary>
        public override void SetNavigationOnClickListener(IOnClickListener listener)
        {
            base.SetNavigationOnClickListener(new ClickListener(listener));
        }

        /// <summary>
        /// Defers each click by 75 milliseconds through the Forms timer; the callback returns
        /// false, so the timer fires once per click.
        /// </summary>
        private class ClickListener : Java.Lang.Object, IOnClickListener
        {
            readonly IOnClickListener _actual;
            public ClickListener(IOnClickListener actual) => _actual = actual;
            public void OnClick(View v) => Device.StartTimer(TimeSpan.FromMilliseconds(75), () =>
            {
                _actual.OnClick(v);
                return false;
            });
        }
    }
}
