/*
 * Animates a color on a visual element by interpolating each RGBA channel between two colors and
 * passing every frame's color to a callback. It returns a task that completes when the animation
 * finishes. CancelAnimation stops it through the shared animation name "ColorTo".
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace Obberio.UI.Core.Behaviors
{
    public static class ObberioViewExtensions
    {
        public static Task<bool> ColorTo(this VisualElement self, Color fromColor, Color toColor, Action<Color> callback, uint length = 250, Easing easing = null)
        {
            // Linear blend per channel. For t = 0.5 with R going from 0.2 to 0.6, the frame gets
            // 0.2 + 0.5 * 0.4 = 0.4; the easing shapes t before it arrives here.
            Func<double, Color> transform = (t) =>
            {
                return Color.FromRgba(
                    fromColor.R + t * (toColor.R - fromColor.R),
                    fromColor.G + t * (toColor.G - fromColor.G),
                    fromColor.B + t * (toColor.B - fromColor.B),
                    fromColor.A + t * (toColor.A - fromColor.A));
            };

            return ObberioViewExtensions.ColorAnimation(self, "ColorTo", transform, callback, length, easing);
        }

        public static void CancelAnimation(this VisualElement self)
        {
            // This name must match the one ColorTo passes, or nothing is aborted.
            self.AbortAnimation("ColorTo");
        }

        static Task<bool> ColorAnimation(VisualElement element, string name, Func<double, Color> transform, Action<Color> callback, uint length, Easing easing)
        {
            // A null easing falls back to linear.
            easing = easing ?? Easing.Linear;
            var taskCompletionSource = new TaskCompletionSource<bool>();

            // A frame is produced every 16 ms over the given length. The task's result is the flag
            // from the finished callback, which is true when the animation was aborted.
            element.Animate<Color>(name, transform, callback, 16, length, easing, (v, c) => taskCompletionSource.SetResult(c));
            return taskCompletionSource.Task;
        }
    }
}
