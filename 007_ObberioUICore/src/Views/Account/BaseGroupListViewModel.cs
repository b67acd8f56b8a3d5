/*
 * Base view model for a screen that lists groups. Subclasses implement LoadItems and report
 * results through Groups_OnNext, Groups_OnError and Groups_OnComplete. Each batch is sorted and
 * merged into Items by group id, with CreateGroup building new rows and UpdateGroup refreshing
 * existing ones. UpdateGroup either reuses a cached group photo or hands the row to a download
 * queue, which runs from OnViewAppearing until OnViewDisappearing. An error before the first
 * successful batch shows a general error, and RetryCommand clears it and reloads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.Enums;
using Obberio.Domain.Logging;
using Obberio.UI.Core.Collections;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Templates;
using Obberio.UI.Models;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Account
{
    public abstract class BaseGroupListViewModel : BaseViewModel
    {
        private string _title;
        private string _firstName;

        /// <summary>
        /// Starts true and is recomputed only on completion, or on an error after a page has
        /// already been shown.
        /// </summary>
        private bool _hasAtLeastOneItem = true;
        private bool _showGeneralError;
        private bool _showPage;
        private Command<GroupItemViewModel> _itemSelectedCommand;
        private Command _retryCommand;
        /// <summary>
        /// Keyed by the row's Id on one side and the model's GroupId on the other, with CreateGroup
        /// and UpdateGroup passed in as the create and update callbacks.
        /// </summary>
        private readonly ObservableCollectionMerger<GroupItemViewModel, GroupItemModel, string> groupsMerger;
        private readonly IPhotoService _photoService;
        private readonly ImageDownloadQueue<GroupItemViewModel> _imageDownloadQueue;

        protected BaseGroupListViewModel(IPhotoService photoService, IDebugLogger debugLogger)
        {
            _photoService = photoService;
            this.debugLogger = debugLogger;
            Items = new System.Collections.ObjectModel.ObservableCollection<GroupItemViewModel>();
            groupsMerger = new ObservableCollectionMerger<GroupItemViewModel, GroupItemModel, string>(vm => vm.Id,
                m => m.GroupId, CreateGroup, UpdateGroup);
            ItemSelectedCommand = new Command<GroupItemViewModel>(async g => { await OnItemSelected(g); });
            RetryCommand = new Command(OnRetry);

            // Rows added to this queue are handed to OnPhotoDownload.
            _imageDownloadQueue = new ImageDownloadQueue<GroupItemViewModel>(OnPhotoDownload);
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                if (string.Equals(_firstName, value, StringComparison.Ordinal)) return;
                _firstName = value;
                OnPropertyChanged(nameof(FirstName));
            }
        }

        public bool HasAtLeastOneItem
        {
            get => _hasAtLeastOneItem;
            set
            {
                if (_hasAtLeastOneItem == value) return;
                _hasAtLeastOneItem = value;
                OnPropertyChanged(nameof(HasAtLeastOneItem));
            }
        }

        public bool ShowGeneralError
        {
            get => _showGeneralError;
            set
            {
                if (_showGeneralError == value) return;
                _showGeneralError = value;
                OnPropertyChanged(nameof(ShowGeneralError));
            }
        }

        public bool ShowPage
        {
            get => _showPage;
            set
            {
                if (_showPage == value) return;
                _showPage = value;
                OnPropertyChanged(nameof(ShowPage));
            }
        }

        public Command<GroupItemViewModel> ItemSelectedCommand
        {
            get => _itemSelectedCommand;
            set
            {
                if (Equals(ItemSelectedCommand, value)) return;
                _itemSelectedCommand = value;
                OnPropertyChanged(nameof(ItemSelectedCommand));
            }
        }

        public Command RetryCommand
        {
            get => _retryCommand;
            set
            {
                if (Equals(_retryCommand, value)) return;
                _retryCommand = value;
                OnPropertyChanged(nameof(RetryCommand));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<GroupItemViewModel> Items
        {
            get => _items;
            private set
            {
                if (Equals(Items, value)) return;
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The queue is started before LoadItems, so it is already running when UpdateGroup
            // adds rows during the load.
            _imageDownloadQueue.Start();

            LoadItems();
        }

        public override void OnViewDisappearing()
        {
            // The queue is stopped before the base disappearing logic runs; the next
            // OnViewAppearing starts it again and reloads.
            _imageDownloadQueue.Stop();

            base.OnViewDisappearing();
        }

        protected abstract void LoadItems();

        protected void Groups_OnNext(List<GroupItemModel> groups)
        {
            // GroupComparer puts unpaid groups before paid ones. List.Sort is not stable, so the
            // incoming order within each of the two sets is not kept.
            groups.Sort(new GroupComparer());
            // The lock makes sure that two batches arriving at the same time cannot merge into
            // Items at once.
            lock (groupsMerger)
            {
                groupsMerger.Merge(Items, groups);
                ShowPage = true;
                ShowGeneralError = false;
            }
        }

        protected void Groups_OnError(Exception e)
        {
            // Once a page has been shown, an error keeps the rows already merged and only
            // refreshes the empty-state flag. For example, 3 rows give true and 0 rows give false.
            // Before any batch, the general error is shown instead.
            if (ShowPage)
                HasAtLeastOneItem = Items.Count > 0;
            else
                ShowGeneralError = true;
        }

        protected void Groups_OnComplete()
        {
            // Recomputed on completion, so an empty final list sets it to false.
            HasAtLeastOneItem = Items.Count > 0;
        }

        protected GroupItemViewModel CreateGroup(GroupItemModel model)
        {
            // Id is set here because UpdateGroup never sets it, and OnPhotoDownload downloads by
            // viewmodel.Id.
            var viewmodel = new GroupItemViewModel
            {
                Id = model.GroupId
            };
            UpdateGroup(model, viewmodel);
            return viewmodel;
        }

        protected void UpdateGroup(GroupItemModel model, GroupItemViewModel viewmodel)
        {
            viewmodel.Name = model.Name;
            viewmodel.LastMessageText = model.LastMessage?.Body;
            viewmodel.IsPaid = model.SubscriptionCharge != null;
            viewmodel.IsViewOnly = model.RestrictionType == GroupRestrictionType.ViewOnly;

            // With no upload timestamp, PhotoSource is left as it is. Otherwise the row is queued
            // when the photo was never downloaded or the upload is newer than the last download.
            // If the cached copy is current, the cached file is used, provided the service returns
            // a file name.
            if (model.LastPictureUploadedTimestamp != null)
            {
                var timestamp = _photoService.GetGroupPhotoLastDownloaded(model.GroupId);
                if (timestamp == null || model.LastPictureUploadedTimestamp > timestamp)
                {
                    _imageDownloadQueue.Add(viewmodel);
                }
                else
                {
                    var filename = _photoService.GetCachedFileNameForGroupPhoto(model.GroupId);
                    if (filename != null)
                        viewmodel.PhotoSource = ImageSource.FromFile(filename);
                }
            }
        }

        private async Task OnPhotoDownload(GroupItemViewModel viewmodel)
        {
            try
            {
                // A row that already has an image is skipped, so a queued row is downloaded only
                // while its PhotoSource is null.
                if (viewmodel.PhotoSource != null)
                    return;

                var filename = await _photoService.DownloadGroupPhoto(viewmodel.Id);
                if (filename != null)
                    viewmodel.PhotoSource = ImageSource.FromFile(filename);
            }
            catch
            {
                // Every exception is caught and logged with the group id, so a failed download
                // leaves the row without an image and does not stop the queue handler.
                debugLogger.WriteLine($"Unable to download image for group {viewmodel.Id}");
            }
        }

        private void OnRetry()
        {
            // The error flag is cleared before reloading, so a new failure can set it again
            // through Groups_OnError.
            ShowGeneralError = false;
            LoadItems();
        }

        protected abstract Task OnItemSelected(GroupItemViewModel group);
        private System.Collections.ObjectModel.ObservableCollection<GroupItemViewModel> _items;
        private IDebugLogger debugLogger;

        public class GroupComparer : IComparer<GroupItemModel>
        {
            public int Compare(GroupItemModel x, GroupItemModel y)
            {
                // Compares only whether each group is paid. false sorts before true, so a free
                // group against a paid one gives -1 and two groups of the same kind give 0.
                return (x.SubscriptionCharge != null).CompareTo(y.SubscriptionCharge != null);
            }
        }
    }
}
