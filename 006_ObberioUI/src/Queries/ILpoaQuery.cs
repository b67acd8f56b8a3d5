using System;

namespace Obberio.UI.Queries;

public interface ILpoaQuery
{
    /// <summary>
    /// Emits the LPOA status paired with its signing URL.
    /// </summary>
    IObservable<(string Status, Uri SigningUri)> Get();
}
