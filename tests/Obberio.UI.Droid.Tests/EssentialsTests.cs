using System.IO;
using AndroidStandIn;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Views.Account;
using Unity;
using Xunit;

namespace Obberio.UI.Droid.Tests
{
    [Collection(DeviceCollection.Name)]
    public class EssentialsTests
    {
        public EssentialsTests(AppOnDevice device)
        {
            AppOnDevice.Settle();
        }

        /// <summary>
        /// The device side of Xamarin.Essentials: contact reads the app's version from its manifest, a link
        /// opens the browser's system screen, and edit profile gets the picture chosen in the photo picker.
        /// </summary>
        [Fact]
        public void ContactLinksAndThePhotoPickerWorkOnTheDevice()
        {
            var contact = UnityIOC.Container.Resolve<ContactViewModel>();
            contact.Init();
            Assert.Equal(("Obberio", "1.0", "1"), (contact.AppName, contact.Version, contact.Build));

            new LegalsViewModel().UriCommand.Execute("https://obberio.example/privacy");
            AppOnDevice.RunUntil(() => AndroidDevice.Screen != null);
            Assert.Equal("Browser: https://obberio.example/privacy", AndroidDevice.Screen.Title);
            AndroidDevice.Screen.Cancel();

            Directory.CreateDirectory(AndroidDevice.PicturesDirectory);
            File.WriteAllBytes(Path.Combine(AndroidDevice.PicturesDirectory, "me.png"), new byte[] { 1, 2, 3 });
            var profile = UnityIOC.Container.Resolve<EditProfileViewModel>();
            profile.AddUserPhotoCommand.Execute(null);
            AppOnDevice.RunUntil(() => AndroidDevice.Screen != null);
            AndroidDevice.Screen.Choose("me.png");
            AppOnDevice.RunUntil(() => profile.PictureUpdate != null);
            Assert.Equal(new byte[] { 1, 2, 3 }, profile.PictureUpdate);
        }
    }
}
