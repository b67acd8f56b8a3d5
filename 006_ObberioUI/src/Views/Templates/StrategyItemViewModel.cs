using MvvmHelpers;

namespace Obberio.UI.Views.Templates;

/// <summary>
/// Missing in 006, written from its callers (the strategy lists, their rows' XAML and the name order in
/// AppCollectionExtensions): one strategy row.
/// </summary>
public class StrategyItemViewModel : ObservableObject
{
    private int strategyId;
    private string name;
    private DateTime? lastImageUpdate;

    public int StrategyId { get => strategyId; set => SetProperty(ref strategyId, value); }

    public string Name { get => name; set => SetProperty(ref name, value); }

    public DateTime? LastImageUpdate { get => lastImageUpdate; set => SetProperty(ref lastImageUpdate, value); }
}
