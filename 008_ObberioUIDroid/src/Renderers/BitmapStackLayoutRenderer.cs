using System.ComponentModel;
using System.IO;
using Android.Content;
using Android.Graphics;
using Obberio.UI.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(BitmapStackLayout), typeof(Obberio.UI.Droid.Renderers.BitmapStackLayoutRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class BitmapStackLayoutRenderer : VisualElementRenderer<BitmapStackLayout>
    {
        public BitmapStackLayoutRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only IsBitmap turning true captures; turning false again (the export done) does nothing.
            if (e.PropertyName == BitmapStackLayout.IsBitmapProperty.PropertyName && Element.IsBitmap)
            {
                Element.BitmapCommand?.Execute(Capture());
            }
        }

        /// <summary>
        /// Draws the layout as it shows on screen into a bitmap of its size and returns it as PNG bytes.
        /// </summary>
        private byte[] Capture()
        {
            using (var bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888))
            using (var stream = new MemoryStream())
            {
                Draw(new Canvas(bitmap));
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                return stream.ToArray();
            }
        }
    }
}
