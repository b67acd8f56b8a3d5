/*
 * Drives the contact picker service through the device's permission prompt and contact picker
 * screens. Each test first adds contacts or grants or revokes the read permission on the shared
 * device, then answers the screens the service opens. The tests share the one launched app from
 * the device collection, so they run one at a time and each starts from settled main-thread work.
 * Pick starts a pick and hands back the task once a screen is up, so the test can answer that
 * screen.
 */
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Provider;
using AndroidStandIn;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Services;
using Unity;
using Xunit;

namespace Obberio.UI.Droid.Tests
{
    /// <summary>
    /// Joins the device collection, so these tests share the one launched app and never run
    /// alongside the other device tests.
    /// </summary>
    [Collection(DeviceCollection.Name)]
    public class ContactPickerTests
    {
        /// <summary>
        /// The fixture is taken only so xUnit launches the app first; settling runs whatever work
        /// an earlier test left queued.
        /// </summary>
        public ContactPickerTests(AppOnDevice device)
        {
            AppOnDevice.Settle();
        }

        /// <summary>
        /// Starts a pick from the container's service and runs the main thread until a screen (the
        /// permission prompt or the picker) shows or the task has ended, then returns the task,
        /// usually still unfinished.
        /// </summary>
        static Task<ContactPickerModel> Pick()
        {
            var pick = UnityIOC.Container.Resolve<IContactPickerService>().Execute();
            // Waiting on completion as well keeps a pick that ends without showing any screen from
            // timing out here.
            AppOnDevice.RunUntil(() => AndroidDevice.Screen != null || pick.IsCompleted);
            return pick;
        }

        [Fact]
        public void AnswersWithTheContactChosenInThePickerOnceContactsMayBeRead()
        {
            // One contact with two numbers of different kinds and one email, to check how numbers
            // are split by kind.
            AndroidDevice.Contacts.Add("Jane", "Doe", null,
                new[] { ("07700 900123", PhoneDataKind.Mobile), ("020 7946 0000", PhoneDataKind.Home) }, new[] { "jane@example.com" });
            // With the permission revoked, the first screen is the permission prompt, not the
            // picker.
            AndroidDevice.Revoke(Android.Manifest.Permission.ReadContacts);

            var pick = Pick();
            Assert.Equal(new[] { "Allow", "Don't allow" }, AndroidDevice.Screen.Options);
            AndroidDevice.Screen.Choose("Allow");
            // Allowing closes the prompt and the picker opens as a new screen, so this waits for
            // it before choosing.
            AppOnDevice.RunUntil(() => AndroidDevice.Screen != null);
            AndroidDevice.Screen.Choose("Jane Doe");
            AppOnDevice.RunUntil(() => pick.IsCompleted);

            var contact = pick.Result;
            Assert.Equal("Jane", contact.FirstName);
            Assert.Equal("Doe", contact.LastName);
            // The mobile number comes back without its space, and the home number goes to the
            // other numbers.
            Assert.Equal(new[] { "07700900123" }, contact.MobileNumbers);
            Assert.Single(contact.OtherNumbers);
            Assert.Equal(new[] { "jane@example.com" }, contact.EmailAddresses);
        }

        [Fact]
        public void CompanyNameStandsInForAPersonsName()
        {
            AndroidDevice.Grant(Android.Manifest.Permission.ReadContacts);
            // A contact with only a company name and no phone numbers.
            AndroidDevice.Contacts.Add(null, null, "Acme Ltd", null, new[] { "desk@acme.example" });

            var pick = Pick();
            AndroidDevice.Screen.Choose("Acme Ltd");
            AppOnDevice.RunUntil(() => pick.IsCompleted);

            // With no first or last name, the company name fills the first name and the last name
            // stays null.
            Assert.Equal("Acme Ltd", pick.Result.FirstName);
            Assert.Null(pick.Result.LastName);
        }

        [Fact]
        public void AnswersNothingWhenReadingContactsIsNotAllowed()
        {
            AndroidDevice.Revoke(Android.Manifest.Permission.ReadContacts);

            var pick = Pick();
            AndroidDevice.Screen.Choose("Don't allow");
            AppOnDevice.RunUntil(() => pick.IsCompleted);

            // Refusing the prompt answers null and leaves no screen open.
            Assert.Null(pick.Result);
            Assert.Null(AndroidDevice.Screen);
        }

        [Fact]
        public void AnswersNothingWhenThePermissionRequestIsInterrupted()
        {
            AndroidDevice.Revoke(Android.Manifest.Permission.ReadContacts);

            var pick = Pick();
            // An interrupted request answers with empty permission and result arrays.
            AndroidDevice.TopActivity.OnRequestPermissionsResult(1, new string[0], new Permission[0]);
            AppOnDevice.RunUntil(() => pick.IsCompleted);

            Assert.Null(pick.Result);
            // A screen is still open after the interrupted answer, so it is dismissed to leave the
            // device clear for the next test.
            AndroidDevice.Screen.Cancel();
        }

        [Fact]
        public void AnswersNothingWhenThePickerIsLeftWithBack()
        {
            AndroidDevice.Grant(Android.Manifest.Permission.ReadContacts);

            var pick = Pick();
            // Leaving the picker with back cancels the pick.
            AndroidDevice.Screen.Cancel();
            AppOnDevice.RunUntil(() => pick.IsCompleted);

            Assert.Null(pick.Result);
        }
    }
}
