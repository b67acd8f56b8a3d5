using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached font settings in points that the platform label renderers read.
    /// </summary>
    public static class FontExtensions
    {
        public static readonly BindableProperty LetterSpacingInPtProperty =
            BindableProperty.CreateAttached("LetterSpacingInPt", typeof(float?), typeof(FontExtensions), null);

        public static float? GetLetterSpacingInPt(BindableObject view) => (float?)view.GetValue(LetterSpacingInPtProperty);

        public static void SetLetterSpacingInPt(BindableObject view, float? value) => view.SetValue(LetterSpacingInPtProperty, value);
    }
}
