/*
 * Contract grouping five settable ICommand slots for social actions on a trade: profile, more,
 * share, like and comment.
 */
using System.Windows.Input;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public interface ISocialTrade
    {
        ICommand ProfileCommand { get; set; }
        ICommand MoreCommand { get; set; }
        ICommand ShareCommand { get; set; }
        ICommand LikeCommand { get; set; }
        ICommand CommentCommand { get; set; }
    }
}
