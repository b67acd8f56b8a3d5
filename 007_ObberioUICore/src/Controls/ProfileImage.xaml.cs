/*
 * Shows a user's profile picture loaded from a web address, plus a label whose text is built from
 * the user's first and last name. Each bindable property has a change callback: UserId and
 * LastUploaded both rebuild the image source, and FirstName and LastName both rebuild the label
 * text. Callbacks run only on real value changes, so the default values never trigger an update.
 * The picture is requested only when both a user id and an upload time are known.
 */
using System;
using Obberio.UI.Core.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Controls
{
    public partial class ProfileImage : Grid
    {
        /// <summary>
        /// The registered name is "UserIdProperty", so notifications raised by SetValue carry that
        /// name, while the setter's OnPropertyChanged() reports "UserId" through the caller member
        /// name.
        /// </summary>
        public static readonly BindableProperty UserIdProperty = BindableProperty.Create(
            $"{nameof(UserId)}Property",
            typeof(string),
            typeof(ProfileImage),
            string.Empty,
            propertyChanged: OnUserIdChanged);

        public static readonly BindableProperty FirstNameProperty = BindableProperty.Create(
            $"{nameof(FirstName)}Property",
            typeof(string),
            typeof(ProfileImage),
            string.Empty,
            propertyChanged: OnFirstNameChanged);

        public static readonly BindableProperty LastNameProperty = BindableProperty.Create(
            $"{nameof(LastName)}Property",
            typeof(string),
            typeof(ProfileImage),
            string.Empty,
            propertyChanged: OnLastNameChanged);

        /// <summary>
        /// Nullable so that "no upload known" can be expressed; null keeps the image source empty.
        /// </summary>
        public static readonly BindableProperty LastUploadedProperty = BindableProperty.Create(
            $"{nameof(LastUploaded)}Property",
            typeof(DateTime?),
            typeof(ProfileImage),
            null,
            propertyChanged: OnLastUploadedChanged);

        public string UserId
        {
            get => (string) GetValue(UserIdProperty);
            set
            {
                if (string.Equals(UserId, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(UserIdProperty, value);
                OnPropertyChanged();
            }
        }

        public string FirstName
        {
            get => (string) GetValue(FirstNameProperty);
            set
            {
                if (string.Equals(FirstName, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(FirstNameProperty, value);
                OnPropertyChanged();
            }
        }

        public string LastName
        {
            get => (string) GetValue(LastNameProperty);
            set
            {
                if (string.Equals(LastName, value, StringComparison.Ordinal))
                {
                    return;
                }
           
                SetValue(LastNameProperty, value);
                OnPropertyChanged();
            }
        }

        public DateTime? LastUploaded
        {
            get => (DateTime?) GetValue(LastUploadedProperty);
            set
            {
                // The static object Equals compares the boxed values, so two nulls or two equal
                // DateTime values count as unchanged.
                if (Equals(LastUploaded, value))
                {
                    return;
                }
           
                SetValue(LastUploadedProperty, value);
                OnPropertyChanged();
            }
        }

        public ProfileImage()
        {
            InitializeComponent();
        }

        private static void OnUserIdChanged(BindableObject bindable, object oldValue, object newValue)
        {
            UpdateImage(bindable);
        }

        private static void OnFirstNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            UpdateNoImageText(bindable);
        }

        private static void OnLastNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            UpdateNoImageText(bindable);
        }

        private static void OnLastUploadedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            UpdateImage(bindable);
        }

        /// <summary>
        /// Either property can arrive first. For example, if UserId is set while LastUploaded is
        /// still null, the source is cleared; when LastUploaded arrives, both values are present
        /// and the image is requested.
        /// </summary>
        private static void UpdateImage(BindableObject bindable)
        {
            // Callbacks receive a BindableObject; anything that is not a ProfileImage is ignored.
            if (!(bindable is ProfileImage control))
            {
                return;
            }

            if (string.IsNullOrEmpty(control.UserId) || !control.LastUploaded.HasValue)
            {
                control.Image.Source = null;
                return;
            }

            // The upload time is interpolated using the current culture's date format. A new
            // upload time changes the address, so the cached image, which is keyed by that
            // address, is not reused and the new picture is fetched.
            var url = $"https://profiles.example/api/users/{control.UserId}/profile/picture?t={control.LastUploaded}";
            control.Image.Source = new UriImageSource
            {
                Uri = new Uri(url),
                CacheValidity = TimeSpan.FromDays(30), // Keep cached for 30 days
                CachingEnabled = true // Enable caching for a downloaded image
            };
            
            // Lays the child out again within the grid's current bounds after its source changes.
            control.Image.Layout(control.Bounds);
            
        }

        private static void UpdateNoImageText(BindableObject bindable)
        {
            if (!(bindable is ProfileImage control))
            {
                return;
            }

            // The two names are joined with a space, so empty names still pass " " to
            // CreateAvatarAbbreviation.
            control.NoImageLabel.Text = $"{control.FirstName} {control.LastName}".CreateAvatarAbbreviation();
            // Lays the label out again within the grid's bounds once its text has changed.
            control.NoImageLabel.Layout(control.Bounds);
        }
    }
}
