/*
 * Carries the request code, result code and returned intent of an Android activity result. Its
 * constants name the request codes for the picture, document, contact and share pickers.
 */
using Android.App;
using Android.Content;

namespace Obberio.UI.Droid.Messages
{
    public class ActivityResultMessage
    {
        public const int PicturePickerRequest = 1;
        public const int DocumentPickerRequest = 2;
        public const int ContactPickerRequest = 3;
        public const int SharePickerRequest = 4;

        public int RequestCode { get; private set; }
        public Result ResultCode { get; private set; }
        public Intent Data { get; private set; }

        public ActivityResultMessage(int requestCode, Result resultCode, Intent data)
        {
            this.RequestCode = requestCode;
            this.ResultCode = resultCode;
            this.Data = data;
        }
    }
}
