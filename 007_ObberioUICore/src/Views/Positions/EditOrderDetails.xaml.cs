/*
 * Builds a content view whose layout comes from its XAML markup. The view holds four text entries
 * (quantity, trigger, stop and limit), and each entry is paired with two RoundedFrame controls
 * named for raising and lowering it. The constructor's InitializeComponent call loads that markup
 * and fills in the private fields. The code here sets no handlers or values itself.
 */
namespace Obberio.UI.Core.Views.Positions
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class EditOrderDetails : global::Xamarin.Forms.ContentView
    {
        /// <summary>
        /// InitializeComponent assigns each field from the XAML element with the same x:Name. Until
        /// the constructor has run, the field is null, and renaming a field without renaming the
        /// element breaks the link.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Entry QuantityEntry;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame QuantityButtonIncrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame QuantityButtonDecrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Entry TriggerEntry;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame TriggerButtonIncrease;

        /// <summary>
        /// The XAML element's x:Name must match this exact spelling, TriggerPriceButtonDecrease,
        /// which differs from the increase frame's Trigger prefix.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame TriggerPriceButtonDecrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Entry StopEntry;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame StopButtonIncrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame StopButtonDecrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Xamarin.Forms.Entry LimitEntry;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame LimitButtonIncrease;

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Obberio.UI.Core.Controls.RoundedFrame LimitButtonDecrease;

        public EditOrderDetails()
        {
            // Run this before any named field is read. It parses the markup, creates the child
            // controls and assigns them to the fields above.
            InitializeComponent();
        }
    }
}
