using System.CodeDom.Compiler;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obberio.UI.Core.Controls;

namespace Obberio.UI.Core.Views.Positions
{
    public partial class EditTradeDetails : ContentView
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private Entry StopEntry;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private RoundedFrame StopButtonIncrease;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private RoundedFrame StopButtonDecrease;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private Entry LimitEntry;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private RoundedFrame LimitButtonIncrease;
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")] private RoundedFrame LimitButtonDecrease;


        public EditTradeDetails()
        {
            InitializeComponent();
        }
    }
}
