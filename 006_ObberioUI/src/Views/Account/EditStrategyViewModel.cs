/*
 * View model for editing a strategy's name, handle, hidden flag and image. Init starts two queries
 * for the given id, and their results arrive back on the caller's synchronization context. The
 * first result fills the editable fields and is kept as the model to save; the second only
 * refreshes the image timestamp. Picking a photo stores the file and exposes its bytes. The update
 * command writes the fields into the kept model, sends it, uploads any picked photo and then
 * closes. The shared IsBusy flag blocks both commands while either runs, and the validation
 * interfaces forward to a ValidationTemplate built over this instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Services;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Obberio.Infrastructure.Logging;
using Obberio.UI.Core;

namespace Obberio.UI.Views.Account
{
    public class EditStrategyViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
    {
        readonly ProfileStrategiesQuery userStrategyQuery;

        readonly StrategyQuery strategyQuery;

        readonly UploadStrategyImageCommand uploadImageCommand;

        readonly UpdateStrategyCommand updateStrategyCommand;

        readonly IDebugLogger debugLogger;

        /// <summary>
        /// Set by the profile query and later changed and sent by the update command. It stays null
        /// until that query returns, so an update before then fails and shows the generic
        /// update-error alert.
        /// </summary>
        private ProfileStrategyModel existing;

        private int strategyId;

        /// <summary>
        /// Both queries write this, so whichever result arrives last decides the shown value.
        /// </summary>
        private DateTime? imageUploaded;

        private byte[] imageUpdate;

        private string name;

        private string handle;

        private bool isHidden;

        private bool isUpdating;

        /// <summary>
        /// Replaced on each load and disposed when the view disappears.
        /// </summary>
        IDisposable getSubscription;

        IDisposable getStrategySubscription;

        /// <summary>
        /// The file from the last photo pick. A cancelled pick resets it to null. It is cleared
        /// after a successful upload.
        /// </summary>
        FileResult imageToUpload;

        ValidationTemplate validationTemplate;

        public int StrategyId
        {
            get => strategyId;
            set
            {
                if (strategyId == value) return;
                strategyId = value;
                OnPropertyChanged();
            }
        }

        public DateTime? ImageUploaded
        {
            get => imageUploaded;
            set
            {
                if (Equals(imageUploaded, value)) return;
                imageUploaded = value;
                OnPropertyChanged();
            }
        }

        public byte[] ImageUpdate
        {
            get => imageUpdate;
            set
            {
                // Equals on a byte array compares references, so a new array with identical
                // content still raises a change notification.
                if (Equals(imageUpdate, value)) return;
                imageUpdate = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => name;
            set
            {
                if (string.Equals(name, value)) return;
                name = value;
                OnPropertyChanged();
            }
        }

        public string Handle
        {
            get => handle;
            set
            {
                if (string.Equals(handle, value)) return;
                handle = value;
                OnPropertyChanged();
            }
        }

        public bool IsHidden
        {
            get => isHidden;
            set
            {
                if (isHidden == value) return;
                isHidden = value;
                OnPropertyChanged();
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
                if (isUpdating == value) return;
                isUpdating = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reads the global setting on every access. No change notification is raised when that
        /// setting changes.
        /// </summary>
        public bool HasHiddenStrategies
        {
            get
            {
                return AppConfig.Settings.HasHiddenStrategies;
            }
        }

        public EditStrategyViewModel(
            ProfileStrategiesQuery userStrategyQuery,
            StrategyQuery strategyQuery,
            UploadStrategyImageCommand uploadImageCommand,
            UpdateStrategyCommand updateStrategyCommand,
            IDebugLogger debugLogger)
        {
            this.userStrategyQuery = userStrategyQuery;
            this.strategyQuery = strategyQuery;
            this.uploadImageCommand = uploadImageCommand;
            this.updateStrategyCommand = updateStrategyCommand;
            this.debugLogger = debugLogger;
            // Both commands report they cannot run while IsBusy is set, so one blocks the other.
            this.UpdateImageCommand = new AsyncCommand(OnAddUserPhoto, _ => !IsBusy);
            this.UpdateCommand = new AsyncCommand(OnUpdateCommand, _ => !IsBusy);
            this.validationTemplate = new ValidationTemplate(this);
        }

        /// <summary>
        /// A null id returns at once and leaves any previously loaded state untouched.
        /// </summary>
        public void Init(int? strategyId)
        {
            if (!strategyId.HasValue) return;
            this.StrategyId = strategyId.Value;
            this.GetUserStrategy();
            this.GetStrategy();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            this.getSubscription?.Dispose();
            this.getStrategySubscription?.Dispose();
        }

        private void GetUserStrategy()
        {
            // Disposing the previous subscription stops an earlier load from overwriting the
            // fields after a repeated Init.
            this.getSubscription?.Dispose();
            // The query runs on the default scheduler. Callbacks return to the
            // SynchronizationContext captured here, which is the UI context when Init is called
            // from the UI thread.
            this.getSubscription = this.userStrategyQuery.Get(this.StrategyId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnSuccess, OnError);

            void OnSuccess(ProfileStrategyModel model)
            {
                this.existing = model;
                this.Name = model?.Name;
                this.Handle = model?.Handle;
                // The global setting forces the flag on. For example, a setting of true with a
                // model IsHidden of false still gives true; with the setting false, a null model
                // gives false.
                this.IsHidden = this.HasHiddenStrategies || model?.IsHidden is true;
                this.ImageUploaded = model?.ImageUploaded;
            }

            void OnError(Exception ex) => ex.Log();
        }

        private void GetStrategy()
        {
            this.getStrategySubscription?.Dispose();
            this.getStrategySubscription = this.strategyQuery.Get(this.StrategyId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(OnSuccess, OnError);

            void OnSuccess(StrategyModel model)
            {
                // Overwrites the timestamp the profile query may already have set.
                this.ImageUploaded = model.ImageUploaded;
            }

            void OnError(Exception ex) => ex.Log();
        }

        private async Task OnAddUserPhoto()
        {
            if (this.IsBusy)
                return;

            try
            {
                this.IsBusy = true;

                // Null when the user cancels the picker.
                this.imageToUpload = await MediaPicker.PickPhotoAsync();

                if (this.imageToUpload == null)
                {
                    // Clears the bytes of any earlier pick, so no stale image stays exposed.
                    this.ImageUpdate = null;
                    return;
                }

                this.ImageUpdate = await this.imageToUpload.ToBytes();
            }
            catch (Exception e)
            {
                debugLogger.WriteLine("Error updating photo - " + e.Message);
                await this.DisplayAlert(AppResources.EditProfileView_PhotoError_Title, AppResources.EditProfileView_PhotoError_Desc, AppResources.AlertMessage_OK);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        async Task OnUpdateCommand()
        {
            try
            {
                // The chained assignment sets both flags to true.
                this.IsUpdating = this.IsBusy = true;
                this.existing.Name = this.Name;
                this.existing.IsHidden = this.IsHidden;
                this.existing.Handle = this.Handle;
                // The fields are saved before the image is uploaded. If the upload throws, the
                // field changes are already sent and the view stays open with the update-error
                // alert.
                await this.updateStrategyCommand.Execute(this.existing);
                await this.UploadImage();
                await this.Close(true);
            }
            catch (Exception _) when (_.Message == "DuplicateHandle")
            {
                await this.DisplayAlert(AppResources.AlertMessage_ErrorTitle, AppResources.EditProfileViewModel_DuplicateHandleError_Message, AppResources.AlertMessage_OK);
            }
            catch (Exception)
            {
                await this.DisplayAlert(AppResources.EditProfileView_UpdateError_Title, AppResources.EditProfileView_UpdateError_Message, AppResources.AlertMessage_OK);
            }
            finally
            {
                // Runs on success as well. After Close has finished, both flags go back to false.
                this.IsUpdating = this.IsBusy = false;
            }
        }

        async Task UploadImage()
        {
            // Skips the upload when no photo was picked or when no model has been loaded to supply
            // an id.
            if (this.imageToUpload is null || this.existing?.Id is null)
                return;

            // Reads the picked file again instead of reusing the ImageUpdate bytes.
            var bytes = await this.imageToUpload.ToBytes();
            await this.uploadImageCommand.Execute(this.existing.Id, bytes);
            // Clearing the file stops a later save from uploading the same photo again.
            this.imageToUpload = null;
        }

        /// <summary>
        /// Validation queries are answered by the template created in the constructor.
        /// </summary>
        string IDataErrorInfo.Error => ((IDataErrorInfo)this.validationTemplate).Error;

        string IDataErrorInfo.this[string name] => ((IDataErrorInfo)this.validationTemplate)[name];

        /// <summary>
        /// Handlers are attached to the template's own event, so this instance never raises
        /// ErrorsChanged itself.
        /// </summary>
        event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
        {
            add => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged += value;
            remove => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged -= value;
        }

        bool INotifyDataErrorInfo.HasErrors => ((INotifyDataErrorInfo)validationTemplate).HasErrors;
        
        IEnumerable INotifyDataErrorInfo.GetErrors(string name) => ((INotifyDataErrorInfo)validationTemplate).GetErrors(name);
    }
}
