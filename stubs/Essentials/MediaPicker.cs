// Stand-in for Xamarin.Essentials' MediaPicker on Android: PickPhotoAsync sends ACTION_GET_CONTENT for
// image/* from an intermediate activity (the stand-in device's photo picker answers it), copies the chosen
// picture into the app's cache folder and returns it; null when the user leaves the picker with Back.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class MediaPicker
    {
        public static async Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null)
        {
            var data = await IntermediateActivity.StartAsync(new Intent(Intent.ActionGetContent) { Type = "image/*" });
            if (data?.Data == null)
                return null;
            var picked = new Uri(data.Data.ToString()).LocalPath;
            var copy = Path.Combine(Directory.CreateDirectory(Path.Combine(FileSystem.CacheDirectory, Guid.NewGuid().ToString("N"))).FullName, Path.GetFileName(picked));
            File.Copy(picked, copy);
            return new FileResult(copy);
        }
    }

    public class MediaPickerOptions
    {
    }

    /// <summary>Starts an intent for its result and hands the result back (Essentials' own activity).</summary>
    internal class IntermediateActivity : Activity
    {
        static Intent pending;
        static TaskCompletionSource<Intent> result;

        internal static Task<Intent> StartAsync(Intent intent)
        {
            pending = intent;
            result = new TaskCompletionSource<Intent>();
            Application.Context.StartActivity(new Intent(Application.Context, typeof(IntermediateActivity)).AddFlags(ActivityFlags.NewTask));
            return result.Task;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                StartActivityForResult(pending, 1);
            }
            catch (Exception e)
            {
                Finish();
                result.TrySetException(e);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            Finish();
            result.TrySetResult(resultCode == Result.Ok ? data : null);
        }
    }
}
