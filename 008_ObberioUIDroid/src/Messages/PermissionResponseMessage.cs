/*
 * Carries the outcome of a permission request: its request code plus the requested permissions and
 * their grant results. Its codes start at 1, as ActivityResultMessage's do, so the two sets share
 * values.
 */
using Android.Content.PM;

namespace Obberio.UI.Droid.Messages
{
    public class PermissionResponseMessage
    {
        public const int ContactPickerRequest = 1;
        public const int PictureCropperRequest = 2;

        public int Code { get; private set; }
        public string[] Permissions { get; private set; }
        public Permission[] Results { get; private set; }

        public PermissionResponseMessage(int code, string[] permissions, Permission[] results)
        {
            this.Code = code;
            this.Permissions = permissions;
            this.Results = results;
        }
    }
}
