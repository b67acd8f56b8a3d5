using System;

namespace Obberio.UI.Queries;

public interface ILpoaQuery
{
    /// <summary>
    /// Emits a description paired with a URL.
    /// </summary>
    IObservable<(string Description, Uri Url)> Get();
}
