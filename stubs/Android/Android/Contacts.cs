// Stand-in for Android.Provider.ContactsContract, Android.Database and AndroidX.Loader: the device's
// address book as data rows in memory, queried with the "column = ? AND column = ?" selections the
// contacts provider takes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Runtime;
using AndroidStandIn;

namespace Android.Database
{
    /// <summary>
    /// Declares only these members; Android's Cursor also has members such as Count, IsClosed and
    /// MoveToPosition.
    /// </summary>
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        void Close();
    }
}

namespace Android.Telephony
{
    /// <summary>Present so the namespace exists; the code imports it without calling into it.</summary>
    public static class PhoneNumberUtils { }
}

namespace Android.Provider
{
    public enum PhoneDataKind
    {
        Home = 1,
        Mobile = 2,
        Work = 3,
        Other = 7,
        WorkMobile = 17,
    }

    public static class ContactsContract
    {
        public const string Authority = "content://com.android.contacts";

        public static class Contacts
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse(Authority + "/contacts");

            public static class InterfaceConsts
            {
                public const string Id = "_id";
                public const string DisplayName = "display_name";
            }
        }

        public static class Data
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse(Authority + "/data");

            public static class InterfaceConsts
            {
                public const string ContactId = "contact_id";
                public const string Mimetype = "mimetype";
                public const string Data1 = "data1";
                public const string Data2 = "data2";
                public const string Data3 = "data3";
            }
        }

        public static class CommonDataKinds
        {
            public static class StructuredName
            {
                public const string ContentItemType = "vnd.android.cursor.item/name";
            }

            public static class Organization
            {
                public const string ContentItemType = "vnd.android.cursor.item/organization";
            }

            public static class Phone
            {
                public const string ContentItemType = "vnd.android.cursor.item/phone_v2";
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse(Authority + "/data/phones");
            }

            public static class Email
            {
                public const string ContentItemType = "vnd.android.cursor.item/email_v2";
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse(Authority + "/data/emails");
            }
        }
    }
}

namespace AndroidX.Loader.Content
{
    public class CursorLoader : Java.Lang.Object
    {
        readonly Android.Net.Uri uri;
        readonly string[] projection;
        readonly string selection;
        readonly string[] selectionArgs;

        /// <summary>
        /// Context and sortOrder are dropped, so rows come back in insertion order whatever order
        /// is asked for. Android's loader hands the sort order to the provider.
        /// </summary>
        public CursorLoader(Context context, Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            this.uri = uri;
            this.projection = projection;
            this.selection = selection;
            this.selectionArgs = selectionArgs;
        }

        public Java.Lang.Object LoadInBackground() => AndroidDevice.Contacts.Query(uri, projection, selection, selectionArgs);
    }
}

namespace AndroidStandIn
{
    /// <summary>The device's address book (the contacts provider).</summary>
    public sealed class ContactsProvider
    {
        readonly List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        int nextId;

        /// <summary>Adds a person or a company with phone numbers (number, kind) and e-mail addresses; returns its id.</summary>
        public string Add(string firstName, string lastName, string company, IEnumerable<(string Number, PhoneDataKind Kind)> phones, IEnumerable<string> emails)
        {
            lock (rows)
            {
                var id = (++nextId).ToString();
                if (firstName != null || lastName != null)
                    AddRow(id, ContactsContract.CommonDataKinds.StructuredName.ContentItemType, (firstName + " " + lastName).Trim(), firstName, lastName);
                if (company != null)
                    AddRow(id, ContactsContract.CommonDataKinds.Organization.ContentItemType, company, null, null);
                foreach (var phone in phones ?? Enumerable.Empty<(string, PhoneDataKind)>())
                    AddRow(id, ContactsContract.CommonDataKinds.Phone.ContentItemType, phone.Number, ((int)phone.Kind).ToString(), null);
                foreach (var email in emails ?? Enumerable.Empty<string>())
                    AddRow(id, ContactsContract.CommonDataKinds.Email.ContentItemType, email, null, null);
                return id;
            }
        }

        /// <summary>The ids and display names, for the system contact picker.</summary>
        public IReadOnlyList<(string Id, string Name)> List()
        {
            lock (rows)
                return rows.GroupBy(r => r[ContactsContract.Data.InterfaceConsts.ContactId])
                    .Select(g => (g.Key, g.OrderBy(r => r[ContactsContract.Data.InterfaceConsts.Mimetype] == ContactsContract.CommonDataKinds.StructuredName.ContentItemType ? 0 : 1)
                        .First()[ContactsContract.Data.InterfaceConsts.Data1]))
                    .ToList();
        }

        public Android.Net.Uri UriFor(string id) => Android.Net.Uri.Parse(ContactsContract.Contacts.ContentUri + "/" + id);

        /// <summary>
        /// Each data row takes the contact's id as its _id, so _id repeats across one contact's
        /// rows, and display_name is never stored. Android gives each data row its own _id.
        /// </summary>
        void AddRow(string id, string mimetype, string data1, string data2, string data3) =>
            rows.Add(new Dictionary<string, string>
            {
                [ContactsContract.Contacts.InterfaceConsts.Id] = id,
                [ContactsContract.Data.InterfaceConsts.ContactId] = id,
                [ContactsContract.Data.InterfaceConsts.Mimetype] = mimetype,
                [ContactsContract.Data.InterfaceConsts.Data1] = data1,
                [ContactsContract.Data.InterfaceConsts.Data2] = data2,
                [ContactsContract.Data.InterfaceConsts.Data3] = data3,
            });

        internal Cursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs)
        {
            var text = uri.ToString();
            IEnumerable<Dictionary<string, string>> found;
            lock (rows)
                found = rows.ToList();

            if (text.StartsWith(ContactsContract.Contacts.ContentUri.ToString(), StringComparison.Ordinal))
            {
                var single = text.Length > ContactsContract.Contacts.ContentUri.ToString().Length ? uri.LastPathSegment : null;
                // A contacts query gets one data row per contact, so a display_name column reads
                // null. Android's contacts table fills that column.
                found = found.GroupBy(r => r[ContactsContract.Data.InterfaceConsts.ContactId]).Select(g => g.First())
                    .Where(r => single == null || r[ContactsContract.Contacts.InterfaceConsts.Id] == single);
            }
            else if (text == ContactsContract.CommonDataKinds.Phone.ContentUri.ToString())
                found = found.Where(r => r[ContactsContract.Data.InterfaceConsts.Mimetype] == ContactsContract.CommonDataKinds.Phone.ContentItemType);
            else if (text == ContactsContract.CommonDataKinds.Email.ContentUri.ToString())
                found = found.Where(r => r[ContactsContract.Data.InterfaceConsts.Mimetype] == ContactsContract.CommonDataKinds.Email.ContentItemType);
            else if (text != ContactsContract.Data.ContentUri.ToString())
                throw new ArgumentException("Unknown URI " + uri);

            if (!string.IsNullOrEmpty(selection))
            {
                // Only equality terms joined by " AND " are understood, with the i-th term
                // compared to selectionArgs[i] and anything after '=' ignored. Android's provider
                // runs the selection as an SQL WHERE clause, so OR, LIKE or literal values behave
                // differently here.
                var terms = selection.Split(new[] { " AND " }, StringSplitOptions.None);
                for (int i = 0; i < terms.Length; i++)
                {
                    var column = terms[i].Split('=')[0].Trim();
                    var value = selectionArgs[i];
                    found = found.Where(r => r.TryGetValue(column, out var v) && v == value);
                }
            }

            var columns = projection ?? new[]
            {
                ContactsContract.Data.InterfaceConsts.ContactId, ContactsContract.Data.InterfaceConsts.Mimetype,
                ContactsContract.Data.InterfaceConsts.Data1, ContactsContract.Data.InterfaceConsts.Data2, ContactsContract.Data.InterfaceConsts.Data3,
            };
            return new Cursor(columns, found.Select(r => columns.Select(c => r.TryGetValue(c, out var v) ? v : null).ToArray()).ToList());
        }

        internal sealed class Cursor : Java.Lang.Object, ICursor
        {
            readonly string[] columns;
            readonly List<string[]> values;
            int position = -1;
            bool closed;

            public Cursor(string[] columns, List<string[]> values)
            {
                this.columns = columns;
                this.values = values;
            }

            public bool MoveToFirst() => Move(0);
            public bool MoveToNext() => Move(position + 1);
            public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
            public string GetString(int columnIndex) => Row()[columnIndex];
            public int GetInt(int columnIndex) => int.TryParse(Row()[columnIndex], out var value) ? value : 0;
            public void Close() => closed = true;

            bool Move(int to)
            {
                if (closed)
                    throw new InvalidOperationException("The cursor is closed");
                position = Math.Min(to, values.Count);
                return position < values.Count;
            }

            string[] Row()
            {
                if (closed)
                    throw new InvalidOperationException("The cursor is closed");
                if (position < 0 || position >= values.Count)
                    throw new IndexOutOfRangeException($"Index {position} requested, with a size of {values.Count}");
                return values[position];
            }
        }
    }
}
