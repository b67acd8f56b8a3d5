/*
 * Loads one copier's name, hidden flag and image date, lets the user edit them, and saves the
 * changes. Init takes an optional id and starts two reactive subscriptions. One fills Name and
 * IsHidden from the profile copier record and keeps that record in existing. The other fills
 * ImageUploaded from the copier record. Both deliver on the synchronization context captured when
 * they start, and OnViewDisappearing disposes them. Picking a photo only stores it; the update
 * command sends the edited record, then uploads the stored photo, then closes. Validation members
 * forward to a ValidationTemplate built over this instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Obberio.UI.Core;

namespace Obberio.UI.Views.Account
{
    public class EditCopierViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
    {
        private int copierId;
        private DateTime? imageUploaded;
        private byte[] imageUpdate;
        private string name;
        private bool isHidden;
        private bool isUpdating;

        private readonly ProfileCopiersQuery userCopierQuery;
        private readonly CopierQuery copierQuery;
        private readonly UploadCopierImageCommand uploadImageCommand;
        private readonly UpdateCopierCommand updateCopierCommand;

        /// <summary>
        /// The profile record most recently received by GetUserCopier. OnUpdateCommand writes Name
        /// and IsHidden onto this same object before sending it, so it stays null until the first
        /// result arrives.
        /// </summary>
        private ProfileCopierModel existing;

        private IDisposable getSubscription;
        private IDisposable getCopierSubscription;
        /// <summary>
        /// Photo chosen in OnAddUserPhoto and held until UploadImage sends it. It is cleared only
        /// after a successful upload, so a failed update keeps it for the next attempt.
        /// </summary>
        private FileResult imageToUpload;
        private ValidationTemplate validationTemplate;

        public int CopierId
        {
            get => copierId;
            set
            {
                // Returning early on an unchanged value means bound views see no change
                // notification for it.
                if (copierId == value)
                    return;

                copierId = value;
                OnPropertyChanged(nameof(CopierId));
            }
        }

        public DateTime? ImageUploaded
        {
            get => imageUploaded;
            set
            {
                if (imageUploaded == value)
                    return;

                imageUploaded = value;
                OnPropertyChanged(nameof(ImageUploaded));
            }
        }

        public byte[] ImageUpdate
        {
            get => imageUpdate;
            set
            {
                // Arrays compare by reference here, so a new array with identical bytes still
                // raises a notification.
                if (imageUpdate == value)
                    return;

                imageUpdate = value;
                OnPropertyChanged(nameof(ImageUpdate));
            }
        }

        public string Name
        {
            get => name;
            set
            {
                if (name == value)
                    return;

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsHidden
        {
            get => isHidden;
            set
            {
                if (isHidden == value)
                    return;

                isHidden = value;
                OnPropertyChanged(nameof(IsHidden));
            }
        }

        public ICommand UpdateImageCommand { get; }
        public ICommand CopyLinkCommand { get; }
        public ICommand UpdateCommand { get; }

        public bool IsUpdating
        {
            get => isUpdating;
            set
            {
                if (isUpdating == value)
                    return;

                isUpdating = value;
                OnPropertyChanged(nameof(IsUpdating));
            }
        }

        public EditCopierViewModel(ProfileCopiersQuery userCopierQuery, CopierQuery copierQuery, UploadCopierImageCommand uploadImageCommand, UpdateCopierCommand updateCopierCommand)
        {
            this.userCopierQuery = userCopierQuery;
            this.copierQuery = copierQuery;
            this.uploadImageCommand = uploadImageCommand;
            this.updateCopierCommand = updateCopierCommand;

            // Commands
            UpdateImageCommand = new AsyncCommand(OnAddUserPhoto, _ => !IsBusy);
            // Both commands' can-execute checks read IsBusy. Each handler sets IsBusy while it
            // runs, so only one of them runs at a time.
            UpdateCommand = new AsyncCommand(OnUpdateCommand, _ => !IsBusy);

            // Initalize the validator
            validationTemplate = new ValidationTemplate(this);
        }

        /// <summary>
        /// Init this view
        /// </summary>
        public void Init(int? copierId)
        {
            // Check if there is a CopierId
            if (!copierId.HasValue)
                return;

            // Set copier id
            CopierId = copierId.Value;

            // Get cache from db
            GetUserCopier();
            // Each Get call disposes its previous subscription first, so calling Init again with
            // another id drops the old feeds.
            GetCopier();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // After this, nothing refreshes the fields until Init runs again.
            getSubscription?.Dispose();
            getCopierSubscription?.Dispose();
        }

        private void GetUserCopier()
        {
            // Dispose subscription
            getSubscription?.Dispose();

            // Subscribe
            getSubscription = userCopierQuery
                .Get(CopierId)
                .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(model =>
                {
                    // Save
                    existing = model;

                    // Set data
                    Name = model?.Name;
                    // A null model clears Name and leaves IsHidden false, for example when no
                    // profile record exists for the id.
                    IsHidden = model?.IsHidden ?? false;
                },
                OnError);

            void OnError(Exception ex)
            {
                // Errors are only logged, so the fields keep whatever values they last received.
                ex.Log();
            }
        }

        /// <summary>
        /// The image date comes from a separate query from the profile record, so the two may
        /// arrive in either order.
        /// </summary>
        private void GetCopier()
        {
            // Dispose subscription
            getCopierSubscription?.Dispose();

            // Subscribe
            getCopierSubscription = copierQuery
                .Get(CopierId)
                .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(model =>
                {
                    ImageUploaded = model.ImageUploaded;
                },
                OnError);

            void OnError(Exception ex)
            {
                ex.Log();
            }
        }

        /// <summary>
        /// Converts the picked photo to bytes in ImageUpdate for display, while the file itself is
        /// kept for the later upload. Any exception from picking or reading the photo shows the
        /// photo error alert.
        /// </summary>
        async Task OnAddUserPhoto()
        {
            // Make sure we're not already busy
            if (IsBusy)
                return;

            // Flag as busy
            try
            {
                // Flagged as busy
                IsBusy = true;

                // Get photo
                imageToUpload = await MediaPicker.PickPhotoAsync();

                // Nothing chosen
                if (imageToUpload is null)
                {
                    // Cancelling also discards an earlier pick, because imageToUpload was just set
                    // to null, so the next update uploads no image.
                    ImageUpdate = null;
                    return;
                }
    
                // Update
                ImageUpdate = await imageToUpload.ToBytes();
            }
            catch
            {
                await this.DisplayAlert(AppResources.EditProfileView_PhotoError_Title, AppResources.EditProfileView_PhotoError_Desc, AppResources.AlertMessage_OK);
            }
            finally
            {
                // Not busy anymore
                IsBusy = false;
            }
        }

        async Task OnUpdateCommand()
        {
            try
            {
                // No more updates
                IsBusy = IsUpdating = true;

                // Attempt to update
                existing!.Name = Name;
                existing!.IsHidden = IsHidden;
                // The record is saved before the image. If this call throws, the image is not sent
                // and the view stays open.
                await updateCopierCommand.Execute(existing);

                // Update image separately
                await this.UploadImage();

                // Close
                await this.Close(true);
            }
            catch
            {
                // One alert covers failures from either step. A record save that succeeded before
                // a failed image upload stays in place.
                await this.DisplayAlert(AppResources.EditProfileView_UpdateError_Title, AppResources.EditProfileView_UpdateError_Message, AppResources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = IsUpdating = false;
            }
        }

        /// <summary>
        /// Reads the picked file a second time rather than reusing ImageUpdate. It does nothing
        /// when no photo was picked or no record has loaded yet.
        /// </summary>
        async Task UploadImage()
        {
            // Nothing to do
            if (imageToUpload is null)
                return;

            // Nothing to do
            if (existing?.Id is null)
                return;

            // Convert
            var result = await imageToUpload.ToBytes();

            // Post
            await uploadImageCommand.Execute(existing.Id, result);

            // Reset
            imageToUpload = null;
        }
        #region INotifyDataErrorInfo Members

        /// <summary>
        /// Each of these members forwards to validationTemplate, which was given this instance in
        /// the constructor.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get { return ((IDataErrorInfo)validationTemplate).Error; }
        }

        string IDataErrorInfo.this[string propertyName]
        {
            get { return ((IDataErrorInfo)validationTemplate)[propertyName]; }
        }

        event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
        {
            add { ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged += value; }
            remove { ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged -= value; }
        }

        bool INotifyDataErrorInfo.HasErrors
        {
            get { return ((INotifyDataErrorInfo)validationTemplate).HasErrors; }
        }

        IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName)
        {
            return ((INotifyDataErrorInfo)validationTemplate).GetErrors(propertyName);
        }

        #endregion
    }
}
