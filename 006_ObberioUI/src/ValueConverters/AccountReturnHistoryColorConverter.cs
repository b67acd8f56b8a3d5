/*
 * Turns a collection of account return history points into one brush per segment between
 * consecutive points, so a chart can color each rising, falling or flat stretch. The two brushes
 * are built from app color resources.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.ValueConverters;

public class AccountReturnHistoryColorConverter : IValueConverter
{
    /// <summary>
    /// Both brushes are built once, when the type is first used, from the "LossColor" and
    /// "ProfitColor" resources, so those keys must exist by then.
    /// </summary>
    private static readonly SolidColorBrush LossColor = new SolidColorBrush((Color)Application.Current.Resources["LossColor"]);
    private static readonly SolidColorBrush ProfitColor = new SolidColorBrush((Color)Application.Current.Resources["ProfitColor"]);

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not ObservableCollection<AccountReturnHistoryModel> historyList || !historyList.Any())
        {
            return new List<Brush>();
        }

        var colors = new List<Brush>(historyList.Count);
        // There are Count - 1 segments, so a one-item collection yields an empty list.
        var counter = historyList.Count - 1;
        
        var currentColor = ProfitColor;

        for (var i = 0; i < counter; i++)
        {
            var nextReturn = historyList[i + 1].AccountReturn;
            var currentReturn = historyList[i].AccountReturn;
            
            if (nextReturn == currentReturn)
            {
                colors.Add(currentColor);
            }
            else
            {
                // A rise gets ProfitColor and a fall gets LossColor. A flat step repeats the
                // previous color, which is ProfitColor before any change. For example, returns 1,
                // 2, 2, 1 give Profit, Profit, Loss.
                currentColor = nextReturn > currentReturn ? ProfitColor : LossColor;
                colors.Add(currentColor);
            }
        }

        return colors;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
