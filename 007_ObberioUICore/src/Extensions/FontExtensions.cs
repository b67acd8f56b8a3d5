using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Letter spacing in points, which the platform renderers turn into their own units.
    /// </summary>
    public static class FontExtensions
    {
        /// <summary>
        /// 180 pt equals 15 em, so 1 pt is about 0.0833 em.
        /// </summary>
        public const float EmPerPt = 15f / 180f;

        public static readonly BindableProperty LetterSpacingInPtProperty =
            BindableProperty.CreateAttached("LetterSpacingInPt", typeof(float?), typeof(FontExtensions), null, propertyChanged: LetterSpacingChanged);

        public static float? GetLetterSpacingInPt(BindableObject view) => (float?)view.GetValue(LetterSpacingInPtProperty);

        public static void SetLetterSpacingInPt(BindableObject view, float? value) => view.SetValue(LetterSpacingInPtProperty, value);

        /// <summary>
        /// Forces a re-measure so the new spacing affects layout.
        /// </summary>
        private static void LetterSpacingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as IVisualElementController)?.InvalidateMeasure(InvalidationTrigger.MeasureChanged);
        }
    }
}
