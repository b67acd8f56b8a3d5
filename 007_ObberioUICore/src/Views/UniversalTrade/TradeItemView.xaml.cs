/*
 * Code-behind for a StackLayout whose children are declared in its paired XAML file.
 */
using FluentValidation;
using System.Reactive.Subjects;
using FluentValidation.Results;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;


namespace Obberio.UI.Core.Views.UniversalTrade
{
    public partial class TradeItemView : StackLayout
    {        
        public TradeItemView()
        {
            // Loads the XAML content; named child elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
