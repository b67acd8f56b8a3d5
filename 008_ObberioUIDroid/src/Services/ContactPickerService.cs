/*
 * Lets the user pick a device contact on Android and returns its names, phone numbers and email
 * addresses. Execute first makes sure the read-contacts permission is held, then launches the
 * system contact picker. Each of these two steps waits on a TaskCompletionSource that a message
 * handler completes when the activity forwards the permission response or the activity result. The
 * picked contact's id then drives separate contacts-provider queries for its name, its numbers and
 * its emails. The pending sources live in fields and are replaced on each call.
 */
using System.Threading.Tasks;
using Android;
using Android.App;
using AndroidX.Loader.Content;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Provider;
using Android.Telephony;
using Java.Interop;
using Obberio.Domain.Logging;
using Obberio.Infrastructure.Services;
using Obberio.UI.Droid.Messages;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;

namespace Obberio.UI.Droid.Services
{
    public class ContactPickerService : IContactPickerService
    {
        /// <summary>
        /// These request codes tie incoming results to this service's requests, and both handlers
        /// ignore messages that carry other codes.
        /// </summary>
        private const int PickContactRequestCode = 3;
        private const int ReadContactsPermissionCode = 1;

        private readonly IMessageService messageService;
        private readonly IPhoneNumberFormatterService numberFormatService;
        private IDebugLogger debugLogger;

        /// <summary>
        /// These sources connect each request method to the handler that finishes it. Whatever
        /// awaits Execute resumes only when a handler sets a result.
        /// </summary>
        private TaskCompletionSource<bool> permissionTCS;
        private TaskCompletionSource<ContactPickerModel> executeTCS;

        public ContactPickerService(
            IMessageService messageService,
            IPhoneNumberFormatterService numberFormatService,
            IDebugLogger debugLogger)
        {
            this.messageService = messageService;
            this.numberFormatService = numberFormatService;
            this.debugLogger = debugLogger;
        }

        /// <summary>
        /// Returns null when permission is refused, the picker is cancelled, or no contact id can
        /// be read; otherwise it returns the filled model.
        /// </summary>
        public async Task<ContactPickerModel> Execute()
        {
            if (!await HasPermissions())
                return null;

            return await GetContact();
        }

        private Task<ContactPickerModel> GetContact()
        {
            executeTCS = new TaskCompletionSource<ContactPickerModel>();

            Intent pickContactIntent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
            // The subscription is made before StartActivityForResult so that the handler is in
            // place before any result message can arrive.
            messageService.SubscribeOnMainThread<ActivityResultMessage>(
                this,
                async m => await OnActivityResultMessage(m));
            ((Activity)Forms.Context).StartActivityForResult(pickContactIntent, PickContactRequestCode);

            return executeTCS.Task;
        }

        private async Task OnActivityResultMessage(ActivityResultMessage m)
        {
            // A message with another request code leaves the subscription in place, so the handler
            // keeps waiting for its own result.
            if (m == null)
                return;

            if (m.RequestCode != PickContactRequestCode)
                return;

            // Unsubscribing once the matching result arrives keeps later activity results from
            // reaching an already completed source.
            messageService.Unsubscribe<ActivityResultMessage>(this);

            if (m.ResultCode == Result.Canceled)
            {
                executeTCS.SetResult(null);
                return;
            }

            // The result intent's Data is the content URI of the picked contact.
            var uri = m.Data?.Data;
            var id = GetId(uri);

            if (string.IsNullOrEmpty(id))
            {
                // TrySetResult is used here because GetId has already completed the task with null
                // when its query finds no row.
                executeTCS.TrySetResult(null);
                return;
            }

            // Each of the three readers catches and logs its own errors, so a failure in one keeps
            // whatever the others filled in.
            var contact = new ContactPickerModel();
            GetName(id, contact);
            GetMobileNumbers(id, contact);
            GetEmailAddresses(id, contact);

            // Add some delay to avoid cursor error, cursor close to early
            await Task.Delay(100);
            executeTCS.SetResult(contact);
        }

        /// <summary>
        /// Queries only the id column of the picked URI. It returns null when there is no row,
        /// which also completes the pending pick with null, or when any exception is caught and
        /// logged.
        /// </summary>
        private string GetId(Android.Net.Uri contactUri)
        {
            ICursor cursor = null;
            string id = null;

            try
            {
                string[] projection = { ContactsContract.Contacts.InterfaceConsts.Id };
                cursor = new CursorLoader(Forms.Context, contactUri, projection, null, null, null).LoadInBackground().JavaCast<ICursor>();

                if (!cursor.MoveToFirst())
                {
                    executeTCS.SetResult(null);
                    return null;
                }

                // Id
                int idx = cursor.GetColumnIndex(projection[0]);
                id = cursor.GetString(idx);
            }
            catch (System.Exception ex)
            {
                debugLogger.WriteLine($"Error reading id for contact {contactUri.ToString()}: {ex.Message}");
                return null;
            }
            finally
            {
                // The cursor is closed on every path, including the early return, and is skipped
                // if the loader threw before assigning it.
                cursor?.Close();
            }

            return id;
        }

        /// <summary>
        /// Data2 and Data3 of the structured-name row hold the given and family names. If neither
        /// is found, the organization row's Data1, the company name, is stored in FirstName.
        /// </summary>
        private void GetName(string contactId, ContactPickerModel model)
        {
            // 1st try getting name for a person
            string[] projection = { ContactsContract.Data.InterfaceConsts.Data2, ContactsContract.Data.InterfaceConsts.Data3 };
            var cursor = new CursorLoader(
                    Forms.Context,
                    ContactsContract.Data.ContentUri,
                    projection,
                    $"{ContactsContract.Data.InterfaceConsts.ContactId} = ? AND {ContactsContract.Data.InterfaceConsts.Mimetype} = ?",
                    new string[] { contactId, ContactsContract.CommonDataKinds.StructuredName.ContentItemType },
                    null).LoadInBackground().JavaCast<ICursor>();

            try
            {
                // Only the first matching row is read.
                if (cursor.MoveToNext())
                {
                    // First name
                    string firstName = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data2));
                    // Values are trimmed, and blank ones become null; for example, " Ann " becomes
                    // "Ann" and "   " becomes null.
                    model.FirstName = string.IsNullOrWhiteSpace(firstName) ? (string)null : firstName.Trim();

                    // Last name
                    string lastName = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data3));
                    model.LastName = string.IsNullOrWhiteSpace(lastName) ? (string)null : lastName.Trim();
                }
            }
            catch (System.Exception ex)
            {
                ex.Log();
                debugLogger.WriteLine($"Error reading name for contact {contactId}: {ex.Message}");
            }
            finally
            {
                cursor.Close();
            }

            // Return if a name was found
            if (model.FirstName != null || model.LastName != null)
                return;

            // 2nd try getting name for a company
            projection = new string[] { ContactsContract.Data.InterfaceConsts.Data1 };
            cursor = new CursorLoader(
                    Forms.Context,
                    ContactsContract.Data.ContentUri,
                    projection,
                    $"{ContactsContract.Data.InterfaceConsts.ContactId} = ? AND {ContactsContract.Data.InterfaceConsts.Mimetype} = ?",
                    new string[] { contactId, ContactsContract.CommonDataKinds.Organization.ContentItemType },
                    null).LoadInBackground().JavaCast<ICursor>();

            try
            {
                if (cursor.MoveToNext())
                {
                    string firstName = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data1));
                    model.FirstName = string.IsNullOrWhiteSpace(firstName) ? (string)null : firstName.Trim();
                }
            }
            catch (System.Exception ex)
            {
                ex.Log();
                debugLogger.WriteLine($"Error reading company name for contact {contactId}: {ex.Message}");
            }
            finally
            {
                cursor.Close();
            }
        }

        private void GetMobileNumbers(string contactId, ContactPickerModel model)
        {
            // A null projection returns every column of each phone row for this contact.
            var cursor = new CursorLoader(
                    Forms.Context,
                    ContactsContract.CommonDataKinds.Phone.ContentUri,
                    null,
                    $"{ContactsContract.Data.InterfaceConsts.ContactId} = ?",
                    new string[] { contactId },
                    null).LoadInBackground().JavaCast<ICursor>();


            try
            {
                while (cursor.MoveToNext())
                {
                    string number = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data1));
                    // Data2 of a phone row is its type code, read here as a PhoneDataKind.
                    var kind = (PhoneDataKind)cursor.GetInt(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data2));
                    var numberFormat = numberFormatService.Format(number);

                    // Rows whose formatted number is blank are skipped. Mobile and WorkMobile
                    // numbers go to MobileNumbers, and every other type goes to OtherNumbers,
                    // always in formatted form.
                    if (!string.IsNullOrWhiteSpace(numberFormat))
                    {
                        if (kind == PhoneDataKind.Mobile || kind == PhoneDataKind.WorkMobile)
                            model.MobileNumbers.Add(numberFormat);
                        else
                            model.OtherNumbers.Add(numberFormat);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.Log();
                debugLogger.WriteLine($"Error reading mobile numbers for contact {contactId}: {ex.Message}");
            }
            finally
            {
                cursor.Close();
            }
        }

        private void GetEmailAddresses(string contactId, ContactPickerModel model)
        {
            var cursor = new CursorLoader(
                    Forms.Context,
                    ContactsContract.CommonDataKinds.Email.ContentUri,
                    null,
                    $"{ContactsContract.Data.InterfaceConsts.ContactId} = ?",
                    new string[] { contactId },
                    null).LoadInBackground().JavaCast<ICursor>();


            try
            {
                while (cursor.MoveToNext())
                {
                    string email = cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.Data1));
                    // Unlike names and numbers, email addresses are added as stored, with no
                    // trimming or filtering of blanks.
                    model.EmailAddresses.Add(email);
                }
            }
            catch (System.Exception ex)
            {
                ex.Log();
                debugLogger.WriteLine($"Error reading email addresses for contact {contactId}: {ex.Message}");
            }
            finally
            {
                cursor.Close();
            }
        }

        /// <summary>
        /// When permission is already granted, the method returns an already completed true task.
        /// Otherwise it subscribes first, then requests the permission, and returns a task that the
        /// response handler completes.
        /// </summary>
        private Task<bool> HasPermissions()
        {
            if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(Forms.Context, Android.Manifest.Permission.ReadContacts) == (int)Permission.Granted)
                return Task.FromResult(true);

            permissionTCS = new TaskCompletionSource<bool>();
            messageService.SubscribeOnMainThread<PermissionResponseMessage>(
                this,
                async m => await OnPermissionResponseMessage(m));
            AndroidX.Core.App.ActivityCompat.RequestPermissions(
                (Activity)Forms.Context,
                new[] { Android.Manifest.Permission.ReadContacts },
                ReadContactsPermissionCode);

            return permissionTCS.Task;
        }

        private async Task OnPermissionResponseMessage(PermissionResponseMessage m)
        {
            // Responses with other request codes are ignored and leave the subscription in place.
            if (m.Code != ReadContactsPermissionCode)
                return;

            messageService.Unsubscribe<PermissionResponseMessage>(this);

            // The result is true only if the first permission in the response is read-contacts and
            // its result is Granted. For example, an empty Permissions array makes Length > 0
            // false, so the result is false; a null array lifts to null > 0, which is also false.
            bool result = m.Permissions?.Length > 0 && m.Results?.Length > 0 &&
                m.Permissions[0] == Android.Manifest.Permission.ReadContacts &&
                m.Results[0] == Permission.Granted;

            // Add some delay to avoid popup error, popup close to early
            await Task.Delay(100);
            // This completes the task that Execute awaits, deciding whether the picker is
            // launched.
            permissionTCS.SetResult(result);
        }
    }
}
