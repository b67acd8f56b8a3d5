/*
 * Grid-based view that passes taps on group list items to the bound view model's selection
 * command, then clears the list's selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Views.Templates;

namespace Obberio.UI.Core.Views.Account
{
  public partial class BaseGroupListView : Grid
  {
    public BaseGroupListView() => InitializeComponent();

    void ListView_OnItemTapped(object sender, ItemTappedEventArgs e)
    {
      // Taps on other item types return early, leaving the selection set; a missing view model
      // skips the command but still clears it.
      if (!(e.Item is GroupItemViewModel viewModel))
        return;

      ( BindingContext as BaseGroupListViewModel )?.ItemSelectedCommand.Execute(viewModel);
      ( ( ListView ) sender ).SelectedItem = null;
    }
  }
}
