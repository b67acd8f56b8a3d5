/*
 * Sets one query parameter on a Uri. Existing values for that name are removed and the new one is
 * appended, so ?a=1&b=2 with a=3 becomes ?b=2&a=3.
 */
using System;
using Obberio.UI.Services;

namespace Obberio.UI.Extensions;

public static class HttpExtensions
{
    public static Uri AddQuery(this Uri uri, string name, string value)
    {
        var httpValueCollection = System.Web.HttpUtility.ParseQueryString(uri.Query);

        httpValueCollection.Remove(name);
        httpValueCollection.Add(name, value);

        UriBuilder ub = new UriBuilder(uri);
        ub.Query = httpValueCollection.ToString();

        return ub.Uri;
    }
}
