// Stand-in for Xamarin.Essentials' Share on Android: a text or a file goes in an ACTION_SEND intent through the
// system's chooser (the stand-in device's share sheet shows the title, the file and its content type).
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            var send = new Intent(Intent.ActionSend) { Type = "text/plain" };
            send.PutExtra(Intent.ExtraText, request.Text);
            Application.Context.StartActivity(Intent.CreateChooser(send, request.Title).AddFlags(ActivityFlags.NewTask));
            return Task.CompletedTask;
        }

        public static Task RequestAsync(ShareFileRequest request)
        {
            var send = new Intent(Intent.ActionSend) { Type = request.File.ContentType };
            send.PutExtra(Intent.ExtraStream, request.File.FullPath);
            Application.Context.StartActivity(Intent.CreateChooser(send, request.Title).AddFlags(ActivityFlags.NewTask));
            return Task.CompletedTask;
        }
    }

    public class ShareRequestBase
    {
        public string Title { get; set; }
    }

    public class ShareTextRequest : ShareRequestBase
    {
        public string Text { get; set; }
    }

    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFile File { get; set; }
    }

    public class ShareFile : FileBase
    {
        public ShareFile(string fullPath) : base(fullPath) { }
    }
}
