using MvvmHelpers;

namespace Obberio.UI.Views.Templates;

/// <summary>
/// Missing in 006, written from its callers (the copier lists, their rows' XAML and the name order in
/// AppCollectionExtensions): one copier row.
/// </summary>
public class CopierItemViewModel : ObservableObject
{
    private int copierId;
    private string name;
    private DateTime? lastImageUpdate;

    public int CopierId { get => copierId; set => SetProperty(ref copierId, value); }

    public string Name { get => name; set => SetProperty(ref name, value); }

    public DateTime? LastImageUpdate { get => lastImageUpdate; set => SetProperty(ref lastImageUpdate, value); }
}
