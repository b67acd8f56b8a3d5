/*
 * Shows a single media item from a group chat as an image. Init copies the message and group id
 * from a NavObj and must run before the view appears, because loading reads both. Each appearance
 * then tries to fill ImageSource, first from the photo service's cached file and otherwise by
 * downloading the media.
 */
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.UI.Core.Services;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Activity.Groups.Chat
{
    public class GroupChatMediaViewModel : BaseViewModel
    {
        #region Fields 

        private readonly IPhotoService _photoService;
        private DeMediaChatMessage _message;
        private string _groupId;
        private ImageSource _imageSource;

        #endregion

        #region Properties 

        public ImageSource ImageSource { get => _imageSource; set => SetProperty(ref _imageSource, value); }

        #endregion

        #region Constructors

        public GroupChatMediaViewModel(IPhotoService photoService)
        {
            _photoService = photoService;
        }

        #endregion

        #region Methods 

        public void Init(NavObj navObj)
        {
            _message = navObj.Message;
            _groupId = navObj.GroupId;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();

            await SetImageSource();
        }

        private async Task SetImageSource()
        {
            // Once an image is set, later appearances return here, so a loaded image is never
            // looked up or fetched again.
            if (ImageSource != null)
            {
                return;
            }

            var filename = _photoService.GetCachedFileNameForMediaMessage(_groupId, _message.MediaToken, _message.MediaType);

            // A null name means there is no cached copy, so the media is downloaded using the
            // group id, the message's media token and its media type.
            if (filename == null)
            {
                filename = await _photoService.DownloadMedia(_groupId, _message.MediaToken, _message.MediaType);
            }

            // If the download also yields null, ImageSource stays null, so the next appearance
            // repeats the cache check and the download.
            if (filename != null)
            {
                ImageSource = ImageSource.FromFile(filename);
            }
        }

        #endregion

        #region Nested Types 

        /// <summary>
        /// Navigation parameter that carries the chat message and its group id into Init.
        /// </summary>
        public class NavObj
        {
            #region Properties 

            public DeMediaChatMessage Message { get; set; }

            public string GroupId { get; set; }

            #endregion
        }

        #endregion
    }
}
