/*
 * Contract exposing only a read-only string Id, with no loading members.
 */
namespace Obberio.UI.Core.Views
{
    public interface IIncrementalLoadingAware
    {
        string Id { get; }
    }
}
