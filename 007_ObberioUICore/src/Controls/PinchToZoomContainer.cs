/*
 * Zooms its Content with a pinch. Started records the content's scale and moves the anchor to the
 * pinch origin. Each Running update adds that step's change, weighted by the starting scale, to
 * currentScale, which never drops below 1.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// Lets its content be zoomed with a pinch, from 1x up, about the pinch origin.
    /// </summary>
    public class PinchToZoomContainer : ContentView
    {
        private double currentScale = 1;
        private double startScale = 1;

        public PinchToZoomContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);
        }

        private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            switch (e.Status)
            {
                case GestureStatus.Started:
                    startScale = Content.Scale;
                    Content.AnchorX = e.ScaleOrigin.X;
                    Content.AnchorY = e.ScaleOrigin.Y;
                    break;
                case GestureStatus.Running:
                    // e.Scale is the change since the previous update. For example, with
                    // startScale 2 and e.Scale 1.1, currentScale grows by 0.2.
                    currentScale = Math.Max(1, currentScale + (e.Scale - 1) * startScale);
                    Content.Scale = currentScale;
                    break;
            }
        }
    }
}
