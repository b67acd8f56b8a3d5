/*
 * Declares two nullable float attached properties, letter spacing and line height in points, both
 * defaulting to null. Their change callbacks invalidate the element's measure so layout runs
 * again. Nothing here converts the values. EmPerPt holds 15/180, about 0.0833.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Obberio.UI.Extensions;

public static class FontExtensions
{
    public const float EmPerPt = 15f / 180f;

    public static readonly BindableProperty LetterSpacingInPtProperty =
        BindableProperty.CreateAttached("LetterSpacingInPt", typeof(float?), typeof(FontExtensions), null, propertyChanged: LetterSpacingChanged);

    public static float? GetLetterSpacingInPt(BindableObject view) => (float?)view.GetValue(LetterSpacingInPtProperty);
    public static void SetLetterSpacingInPt(BindableObject view, float? value) => view.SetValue(LetterSpacingInPtProperty, value);

    /// <summary>
    /// Ignores bindables that are not IVisualElementController, since only those expose
    /// InvalidateMeasure. The old and new values are not read.
    /// </summary>
    static void LetterSpacingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (!(bindable is IVisualElementController controller))
            return;

        // Requests a fresh measure pass so the new spacing can change the element's size.
        controller.InvalidateMeasure(InvalidationTrigger.MeasureChanged);
    }

    public static readonly BindableProperty LineHeightInPtProperty =
        BindableProperty.CreateAttached("LineHeightInPt", typeof(float?), typeof(FontExtensions), null, propertyChanged: LineHeightChanged);

    public static float? GetLineHeightInPt(BindableObject view) => (float?)view.GetValue(LineHeightInPtProperty);
    public static void SetLineHeightInPt(BindableObject view, float? value) => view.SetValue(LineHeightInPtProperty, value);

    static void LineHeightChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (!(bindable is IVisualElementController controller))
            return;

        // Mirrors the letter-spacing callback: any change to line height triggers the same
        // re-measure.
        controller.InvalidateMeasure(InvalidationTrigger.MeasureChanged);
    }
}
