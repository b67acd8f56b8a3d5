/*
 * Extends WebView with five bindable properties (Url, RedirectUrl, ObberioAuthToken, IsLoading,
 * IsConnected) that page bindings can set or observe. The class only holds this state: nothing in
 * it loads Url, watches for RedirectUrl or updates IsLoading or IsConnected itself.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class OAuthWebViewControl : WebView
    {
        /// <summary>
        /// Url, RedirectUrl and ObberioAuthToken default to null and flow one way, from the bound
        /// source into the control.
        /// </summary>
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(OAuthWebViewControl), null, BindingMode.OneWay);
        public static readonly BindableProperty RedirectUrlProperty = BindableProperty.Create(nameof(RedirectUrl), typeof(string), typeof(OAuthWebViewControl), null, BindingMode.OneWay);
        public static readonly BindableProperty ObberioAuthTokenProperty = BindableProperty.Create(nameof(ObberioAuthToken), typeof(string), typeof(OAuthWebViewControl), null, BindingMode.OneWay);
        /// <summary>
        /// IsLoading starts as true and is TwoWay, so a value set on the control is written back to
        /// the bound source.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(OAuthWebViewControl), true, BindingMode.TwoWay);
        /// <summary>
        /// OneWayToSource: the control pushes IsConnected out to the source but never picks up
        /// source changes; it starts false.
        /// </summary>
        public static readonly BindableProperty IsConnectedProperty = BindableProperty.Create(nameof(IsConnected), typeof(bool), typeof(OAuthWebViewControl), false, BindingMode.OneWayToSource);

        public string Url
        {
            get => (string)GetValue(UrlProperty);
            set
            {
                // Ordinal comparison returns early for an unchanged value, including null to null,
                // so no notification is raised.
                if (string.Equals(Url, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(UrlProperty, value);
                // Bindings write through SetValue directly and skip this setter, so this extra
                // notification only fires on assignments made in code.
                OnPropertyChanged(nameof(Url));
            }
        }

        public string RedirectUrl
        {
            get => (string)GetValue(RedirectUrlProperty);
            set
            {
                if (string.Equals(RedirectUrl, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(RedirectUrlProperty, value);
                OnPropertyChanged(nameof(RedirectUrl));
            }
        }

        public string ObberioAuthToken
        {
            get => (string)GetValue(ObberioAuthTokenProperty);
            set
            {
                if (string.Equals(ObberioAuthToken, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(ObberioAuthTokenProperty, value);
                OnPropertyChanged(nameof(ObberioAuthToken));
            }
        }

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set
            {
                // Same early return as the string setters, applied to a plain bool comparison.
                if (IsLoading == value)
                {
                    return;
                }
           
                SetValue(IsLoadingProperty, value);
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsConnected
        {
            get => (bool)GetValue(IsConnectedProperty);
            set
            {
                if (IsConnected == value)
                {
                    return;
                }
           
                SetValue(IsConnectedProperty, value);
                OnPropertyChanged(nameof(IsConnected));
            }
        }
    }
}
