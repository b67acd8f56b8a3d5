/*
 * A string-to-string dictionary that renders its pairs as key=value joined by '&', in enumeration
 * order and without URL encoding; an empty collection gives "".
 */
using System.Collections.Generic;
using System.Text;

namespace Obberio.UI.Core.Services
{
    public sealed class HttpQSCollection : Dictionary<string, string>
    {
        public override string ToString()
        {
            if (Count == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            foreach (var key in Keys)
            {
                sb.AppendFormat("{0}={1}&", key, this[key]);
            }
            if (sb.Length > 0)
            {
                // Drops the trailing '&', so {a:1, b:2} becomes "a=1&b=2".
                sb.Length--;
            }
            return sb.ToString();
        }
    }
}
