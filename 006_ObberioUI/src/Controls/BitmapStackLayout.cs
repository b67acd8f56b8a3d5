/*
 * StackLayout that screenshots itself when its IsBitmap property becomes true, then passes the
 * IScreenshotResult to BitmapCommand. Both property setters skip unchanged values before storing
 * and notifying. The capture is triggered from OnPropertyChanged, so setting IsBitmap from a
 * binding or from code starts it.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;

namespace Obberio.UI.Controls
{
    public class BitmapStackLayout : StackLayout
    {
        #region IsBitmap Property

        /// <summary>
        /// Two-way, so a value changed on the layout flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsBitmapProperty =
            BindableProperty.Create(nameof(IsBitmap), typeof(bool), typeof(BitmapStackLayout), defaultBindingMode: BindingMode.TwoWay);

        public bool IsBitmap
        {
            get => (bool)GetValue(IsBitmapProperty);
            set
            {
                if (IsBitmap == value)
                {
                    return;
                }

                SetValue(IsBitmapProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        #region BitmapCommand Property

        public static readonly BindableProperty BitmapCommandProperty =
            BindableProperty.Create(nameof(BitmapCommand), typeof(ICommand), typeof(BitmapStackLayout));

        public ICommand BitmapCommand
        {
            get => (ICommand)GetValue(BitmapCommandProperty);
            set
            {
                if (Equals(BitmapCommand, value))
                {
                    return;
                }

                SetValue(BitmapCommandProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// async void is needed because this overrides a void method; the capture runs only when
        /// IsBitmap changed to true. Base handling runs first for every property.
        /// </summary>
        protected override async void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName != nameof(IsBitmap) || !IsBitmap)
            {
                return;
            }

            // Read before the await, so the command bound when the capture starts is the one
            // executed afterwards.
            var command = BitmapCommand;

            // CaptureAsync is the MAUI screenshot extension on visual elements, and it captures
            // this layout.
            IScreenshotResult bitmap = await this.CaptureAsync();

            // With no command bound, the screenshot is taken and then discarded.
            command?.Execute(bitmap);
        }
    }
}
