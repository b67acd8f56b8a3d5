using System;
using System.Collections.Generic;
using Obberio.UI.Core.Views.Templates;

namespace Obberio.UI.Core
{
    /// <summary>
    /// Sort orders for the merged user lists. It stands in Obberio.UI.Core, so the screens below it
    /// find it before System.Collections.Generic.CollectionExtensions.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Users by full name, ignoring case.
        /// </summary>
        public static readonly IComparer<UserItemViewModel> OrderByFullName =
            Comparer<UserItemViewModel>.Create((a, b) => string.Compare(a?.Name, b?.Name, StringComparison.OrdinalIgnoreCase));
    }
}
