/*
 * Code-behind for a profile page derived from BaseView; its constructor just loads the layout
 * declared in the matching XAML.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using MvvmHelpers;
using Obberio.Domain;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views.UniversalTrade;
using Syncfusion.Maui.ListView;
using Akavache;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using Microsoft.Maui.Controls;
namespace Obberio.UI.Views.Profile;
 
public partial class ClosedCopierSignalsView : BaseView
{
	public ClosedCopierSignalsView()
	{
		// Creates the XAML-declared controls, so named elements stay null until this call runs.
		InitializeComponent();
	}
}
