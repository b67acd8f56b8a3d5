/*
 * Copies a Xamarin.Forms WebView's BackgroundColor onto the native Android WebView, once when the
 * effect attaches and again whenever BackgroundColor changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(Obberio.UI.Droid.Effects.WebViewBackgroundColorEffect), nameof(Obberio.UI.Droid.Effects.WebViewBackgroundColorEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class WebViewBackgroundColorEffect : PlatformEffect
    {
        /// <summary>
        /// Casts Element on every access, so the effect expects to be attached to a WebView; any
        /// other element throws InvalidCastException here.
        /// </summary>
        private WebView WebView => (WebView)Element;

        protected override void OnAttached() => UpdateBackgroundColor();

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            if (args.PropertyName == WebView.BackgroundColorProperty.PropertyName)
                UpdateBackgroundColor();
        }

        private void UpdateBackgroundColor()
        {
            // A default colour leaves the native background as it was, and so does a Control that
            // is not an Android WebView.
            if (WebView.BackgroundColor == Color.Default)
                return;

            if (Control is Android.Webkit.WebView webView)
                webView.SetBackgroundColor(WebView.BackgroundColor.ToAndroid());
        }

        protected override void OnDetached() { }
    }
}
