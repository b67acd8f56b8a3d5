/*
 * Drives a screen for editing the signed-in user's profile. Init takes the user id from settings
 * and subscribes to the profile query. Each profile it receives sets a baseline ("original") copy
 * and the editable value for every field. Each setter then compares its field with that baseline
 * to decide whether the bottom save button is shown. The photo command keeps the picked file and
 * its bytes for preview. The bottom button validates names and websites, saves the profile fields,
 * uploads any pending photo and closes. OnViewDisappearing disposes the subscription.
 */
using Obberio.Domain;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Resx;
using MvvmHelpers.Commands;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.Account
{
    public class EditProfileViewModel : BaseBottomButtonViewModel
    {
        /// <summary>
        /// Used only to work out BioCharsRemaining. A bio longer than this gives a negative count,
        /// e.g. 300 characters gives -45.
        /// </summary>
        const int BioMaxLength = 255;

        string userId;
        public string UserId
        {
            get => userId;
            set
            {
                if (string.Equals(userId, value))
                    return;

                userId = value;

                OnPropertyChanged();
            }
        }

        DateTime? lastPictureUploaded;
        public DateTime? LastPictureUploaded
        {
            get => lastPictureUploaded;
            set
            {
                if (Equals(LastPictureUploaded, value))
                    return;

                lastPictureUploaded = value;

                OnPropertyChanged();
            }
        }

        System.Windows.Input.ICommand addUserPhotoCommand;
        public System.Windows.Input.ICommand AddUserPhotoCommand
        {
            get => addUserPhotoCommand;
            set
            {
                if (Equals(addUserPhotoCommand, value))
                    return;

                addUserPhotoCommand = value;

                OnPropertyChanged();
            }
        }

        System.Windows.Input.ICommand copyLinkCommand;
        public System.Windows.Input.ICommand CopyLinkCommand
        {
            get => copyLinkCommand;
            set
            {
                if (Equals(copyLinkCommand, value))
                    return;

                copyLinkCommand = value;

                OnPropertyChanged();
            }
        }

        string fullName;
        public string FullName
        {
            get => fullName;
            set
            {
                if (string.Equals(fullName, value))
                    return;

                fullName = value;

                OnPropertyChanged();
            }
        }

        byte[] pictureUpdate;
        public byte[] PictureUpdate
        {
            get => pictureUpdate;
            set
            {
                // Equals on two byte arrays compares references, so assigning a new array with the
                // same content still raises a change notification.
                if (Equals(PictureUpdate, value))
                    return;

                pictureUpdate = value;

                OnPropertyChanged();
            }
        }

        string firstName;
        /// <summary>
        /// Holds the value last loaded from the profile; FirstNameChanged compares the current
        /// value against it.
        /// </summary>
        string originalFirstName;
        public string FirstName
        {
            get => firstName;
            set
            {
                if (string.Equals(firstName, value))
                    return;

                firstName = value;

                // After notifying, the setter recomputes button visibility, so typing a value back
                // to its original hides the button again.
                OnPropertyChanged(nameof(FirstNameChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        /// <summary>
        /// Baselines are loaded as empty strings in place of null. A field cleared to empty
        /// therefore counts as unchanged when the profile had no value.
        /// </summary>
        bool FirstNameChanged => !string.Equals(FirstName, originalFirstName);

        string lastName;
        string originalLastName;
        public string LastName
        {
            get => lastName;
            set
            {
                if (string.Equals(lastName, value))
                    return;

                lastName = value;

                OnPropertyChanged(nameof(LastNameChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool LastNameChanged => !string.Equals(LastName, originalLastName);

        string bio;
        string originalBio;
        public string Bio
        {
            get => bio;
            set
            {
                if (string.Equals(bio, value))
                    return;

                bio = value;

                OnPropertyChanged(nameof(BioChanged));
                // BioCharsRemaining is computed from Bio and has no setter of its own, so it must
                // be announced here.
                OnPropertyChanged(nameof(BioCharsRemaining));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool BioChanged => !string.Equals(Bio, originalBio);
        /// <summary>
        /// Example: a Bio of "hello" gives 250, and a null Bio gives the full 255.
        /// </summary>
        public int BioCharsRemaining => Bio != null ? BioMaxLength - Bio.Length : BioMaxLength;

        string website;
        string originalWebsite;
        public string Website
        {
            get => website;
            set
            {
                if (string.Equals(website, value))
                    return;

                website = value;

                OnPropertyChanged(nameof(WebsiteChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool WebsiteChanged => !string.Equals(Website, originalWebsite);

        string location;
        string originalLocation;
        public string Location
        {
            get => location;
            set
            {
                if (string.Equals(location, value))
                    return;

                location = value;

                OnPropertyChanged(nameof(LocationChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool LocationChanged => !string.Equals(Location, originalLocation);

        string secondWebsite;
        string originalSecondWebsite;
        public string SecondWebsite
        {
            get => secondWebsite;
            set
            {
                if (string.Equals(secondWebsite, value))
                    return;

                secondWebsite = value;

                OnPropertyChanged(nameof(SecondWebsiteNameChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool SecondWebsiteNameChanged => !string.Equals(SecondWebsite, originalSecondWebsite);

        string displayName;
        string originalDisplayName;
        public string DisplayName
        {
            get => displayName;
            set
            {
                if (string.Equals(displayName, value))
                    return;

                displayName = value;

                OnPropertyChanged(nameof(DisplayNameChanged));
                OnPropertyChanged();
                SetBottomButtonIsVisible();
            }
        }

        bool DisplayNameChanged => !string.Equals(DisplayName, originalDisplayName);

        readonly ISettingsService settingsService;
        readonly IProfileQuery getProfileQuery;
        readonly IPhotoService photoService;
        readonly IUpdateProfileCommand updateProfileCommand;
        readonly IDebugLogger debugLogger;
        /// <summary>
        /// Set by Init and disposed in OnViewDisappearing.
        /// </summary>
        IDisposable profileSubscription;
        /// <summary>
        /// Holds the picked file until UploadProfilePicture succeeds. While it is set, the bottom
        /// button stays visible even if no text field changed.
        /// </summary>
        FileResult photoToUpload;

        public EditProfileViewModel(
            ISettingsService settingsService,
            IProfileQuery getProfileQuery,
            IPhotoService photoService,
            IUpdateProfileCommand updateProfileCommand,
            IDebugLogger debugLogger)
        {
            this.settingsService = settingsService;
            this.getProfileQuery = getProfileQuery;
            this.photoService = photoService;
            this.updateProfileCommand = updateProfileCommand;
            this.debugLogger = debugLogger;

            AddUserPhotoCommand = new AsyncCommand(OnAddUserPhoto);
        }

        public void Init()
        {
            // The id from settings keys the query. The profile callback later overwrites it with
            // the profile's own UserId.
            UserId = settingsService.GetCurrentUserId();

            // At this point every value and baseline is still null, so nothing counts as changed
            // and the button starts hidden.
            SetBottomButtonIsVisible();

            // The query is subscribed on the default scheduler. Results are delivered on the
            // synchronization context captured when Init runs, so the property notifications come
            // from that context.
            profileSubscription = getProfileQuery.Get(UserId)
                .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(profile =>
                {
                    UserId = profile.UserId;

                    // FullName has no baseline, so it never affects button visibility.
                    FullName = StringExtensions.ConcatFirstNameLastName(profile.FirstName, profile.LastName) ?? string.Empty;

                    // Each baseline is set before its value. The setter's comparison then finds
                    // them equal and leaves the button hidden. Every new emission resets both,
                    // replacing any unsaved edits.
                    originalFirstName = profile.FirstName ?? string.Empty;
                    FirstName = originalFirstName;

                    originalLastName = profile.LastName ?? string.Empty;
                    LastName = originalLastName;

                    originalBio = profile.Biography ?? string.Empty;
                    Bio = originalBio;

                    originalWebsite = profile.Website ?? string.Empty;
                    Website = originalWebsite;

                    originalLocation = profile.Location ?? string.Empty;
                    Location = originalLocation;

                    // The profile's LinkedInUsername is edited through the SecondWebsite field.
                    originalSecondWebsite = profile.LinkedInUsername ?? string.Empty;
                    SecondWebsite = originalSecondWebsite;

                    originalDisplayName = profile.DisplayName ?? string.Empty;
                    DisplayName = originalDisplayName;

                    LastPictureUploaded = profile.LastPictureUploaded;
                }, OnError);

            // Errors are only logged; the fields keep whatever they last held.
            void OnError(Exception ex) => ex.Log();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // The null check covers the case where Init never ran. Once disposed, no further
            // profile updates overwrite the fields.
            profileSubscription?.Dispose();
        }

        async Task OnAddUserPhoto()
        {
            // IsBusy is shared with OnBottomButton, so picking a photo and saving cannot run at
            // the same time.
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;

                // If the pick is cancelled, the result is null and replaces any earlier pick, so
                // that earlier photo is no longer uploaded.
                photoToUpload = await MediaPicker.PickPhotoAsync();
                if (photoToUpload == null)
                {
                    PictureUpdate = null;
                    return;
                }

                // These bytes are only for preview. UploadProfilePicture reads the file again when
                // saving.
                PictureUpdate = await photoToUpload.ToBytes();

                SetBottomButtonIsVisible();
            }
            catch (Exception ex)
            {
                // If reading the bytes fails, photoToUpload still holds the picked file.
                debugLogger.WriteLine("Error updating photo - " + ex.Message);

                await this.DisplayAlert(
                    Resources.EditProfileView_PhotoError_Title,
                    Resources.EditProfileView_PhotoError_Desc,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on the cancel return as well, so the command never stays blocked.
                IsBusy = false;
            }
        }

        protected override async Task OnBottomButton()
        {
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;
                BottomButtonIsBusy = true;

                // The backing fields are checked directly. A null or empty first or last name
                // stops the save before any update call; the finally block still clears both busy
                // flags.
                if (string.IsNullOrEmpty(firstName))
                {
                    await this.DisplayAlert(
                        Resources.EditProfileView_UpdateError_Title,
                        Resources.EditProfileView_UpdateError_FirstName,
                        Resources.AlertMessage_OK);
                    return;
                }

                if (string.IsNullOrEmpty(lastName))
                {
                    await this.DisplayAlert(
                        Resources.EditProfileView_UpdateError_Title,
                        Resources.EditProfileView_UpdateError_LastName,
                        Resources.AlertMessage_OK);
                    return;
                }

                if ((!string.IsNullOrEmpty(website) && !Uri.TryCreate(@"Http://" + website, UriKind.Absolute, out _)) ||
                    (!string.IsNullOrEmpty(secondWebsite) && !Uri.TryCreate(@"Http://" + secondWebsite, UriKind.Absolute, out _)))
                {
                    await this.DisplayAlert(
                        Resources.EditProfileView_UpdateError_Title,
                        Resources.EditProfileView_UpdateError_Website,
                        Resources.AlertMessage_OK);
                    return;
                }

                // The profile fields are saved before the photo upload. If the upload then throws,
                // the fields are already saved, the generic error is shown, and the photo stays
                // pending for the next try.
                await updateProfileCommand.Execute(UserId, firstName, lastName, bio, website, location, secondWebsite, displayName);

                await UploadProfilePicture();

                // The view closes only after both the update and the upload have finished without
                // throwing.
                await this.Close(true);
            }
            catch
            {
                // Any exception from the update, upload or close ends up here and shows the same
                // generic message.
                await this.DisplayAlert(
                    Resources.EditProfileView_UpdateError_Title,
                    Resources.EditProfileView_UpdateError_Message,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// The pending file is cleared only after UploadUserPhoto returns, so a failed upload
        /// leaves it set.
        /// </summary>
        async Task UploadProfilePicture()
        {
            if (photoToUpload == null)
                return;

            var photoBytes = await photoToUpload.ToBytes();
            await photoService.UploadUserPhoto(UserId, photoBytes);
            photoToUpload = null;
        }

        /// <summary>
        /// The button is shown when a photo is pending or any field differs from its baseline. This
        /// is recalculated from every tracked setter, from Init and after a successful photo pick.
        /// </summary>
        void SetBottomButtonIsVisible() =>
            BottomButtonIsVisible = photoToUpload != null
                                || FirstNameChanged
                                || LastNameChanged
                                || BioChanged
                                || WebsiteChanged
                                || LocationChanged
                                || SecondWebsiteNameChanged
                                || DisplayNameChanged;
    }
}
