/*
 * Declares a single Get that returns the tracked values as a dictionary of strings keyed by
 * string.
 */
using System.Collections.Generic;

namespace Obberio.UI.Analytics;

public interface IQueryStringTracker
{
    IDictionary<string, string> Get();
}
