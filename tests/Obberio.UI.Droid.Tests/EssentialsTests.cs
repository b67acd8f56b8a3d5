using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using AndroidStandIn;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.UniversalTrade;
using Unity;
using Xamarin.Essentials;
using Xunit;
using Strings = Obberio.UI.Core.Resx.Resources;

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

        /// <summary>
        /// Sharing a trade card: the renderer 008 exports for the card's BitmapStackLayout draws the card, as laid
        /// out across the screen, into a PNG that the share sheet shows.
        /// </summary>
        [Fact]
        public void SharingATradeCardShowsItsPngOnTheShareSheet()
        {
            var share = new ShareViewModel(new NoHistory(), null);
            share.Init(new ShareViewModel.NavParameter { ExecutionProvider = "OBBERIO-MT4", TradeId = "7" });
            Display.Application.MainPage.Navigation.PushModalAsync(new ShareView { BindingContext = share });
            AppOnDevice.Settle();

            share.ShareCommand.Execute(null);
            AppOnDevice.RunUntil(() => AndroidDevice.Screen != null);
            var card = Path.Combine(FileSystem.CacheDirectory, "OBBERIO-MT4_7.png");
            Assert.Equal($"Share {Strings.Share_LinkMessage}: {card} (image/png)", AndroidDevice.Screen.Title);
            Assert.Equal(1080, BinaryPrimitives.ReadInt32BigEndian(File.ReadAllBytes(card).AsSpan(16))); // IHDR width: 360 dp at 3 px a dp
            AndroidDevice.Screen.Cancel();
            Display.Application.MainPage.Navigation.PopModalAsync();
        }

        /// <summary>The card's history as the backend gives it for an unpublished trade: none.</summary>
        sealed class NoHistory : IInstructionHistoryQuery
        {
            public IObservable<IEnumerable<FeedEventModel>> Get(string id, bool isOrder, string executionProvider) => Observable.Empty<IEnumerable<FeedEventModel>>();
        }
    }
}
