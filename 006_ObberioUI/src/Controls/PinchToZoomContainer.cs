/*
 * Scales its single child by pinch gestures, keeping a running scale that is clamped between 1 and
 * 4.
 */
namespace Obberio.UI.Controls;

/// <summary>Holds one view and scales it with a pinch, between 1 and 4 times, about the pinch point.</summary>
public class PinchToZoomContainer : ContentView
{
    private double startScale = 1;

    public PinchToZoomContainer()
    {
        var pinch = new PinchGestureRecognizer();
        pinch.PinchUpdated += OnPinchUpdated;
        GestureRecognizers.Add(pinch);
    }

    private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
    {
        if (Content == null)
            return;
        switch (e.Status)
        {
            case GestureStatus.Started:
                // Each pinch starts from the child's current scale and anchors the scaling at the
                // pinch origin.
                startScale = Content.Scale;
                Content.AnchorX = e.ScaleOrigin.X;
                Content.AnchorY = e.ScaleOrigin.Y;
                break;
            case GestureStatus.Running:
                // Each update's factor multiplies into the running scale. For example, 2 × 1.5
                // gives 3, and a further 3 × 1.5 gives 4.5, which is clamped to 4.
                startScale = Math.Clamp(startScale * e.Scale, 1, 4);
                Content.Scale = startScale;
                break;
        }
    }
}
