/*
 * Code-behind for a media view that builds its markup-defined layout when constructed.
 */
using Obberio.UI.Controls;
using Obberio.UI.Resources.Localization;
using System.Runtime.CompilerServices;


namespace Obberio.UI.Views.Activity.Groups.Chat;

public partial class GroupChatMediaView : BaseView
{
    public GroupChatMediaView()
    {
        // Creates the markup-declared elements; named elements stay unset until this runs.
        InitializeComponent();
    }

}
