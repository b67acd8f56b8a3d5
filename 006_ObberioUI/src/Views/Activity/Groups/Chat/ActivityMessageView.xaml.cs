namespace Obberio.UI.Views.Activity.Groups.Chat {
    using Microsoft.Maui.Controls;
    
    
    /// <summary>
    /// Represents a custom UI control that acts as a 'chat bubble' providing the functionality to represent an activity performed within the context of a Group conversation.
    /// </summary>
    public partial class ActivityMessageView : Frame {
        /// <summary>
        /// InitializeComponent must run first; it builds the label bound to ActivityType via the
        /// resource converter.
        /// </summary>
        public ActivityMessageView() {
            this.InitializeComponent();
        }
    }
}
