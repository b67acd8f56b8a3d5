/*
 * Gives each string key a lasting color: a new key takes the next palette entry in turn, and the
 * pick is cached so repeat calls return it.
 */
using System.Collections.Concurrent;
using System.Linq;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    public class ColorMapper
    {
        private ConcurrentDictionary<string, Color> mappedColors = new ConcurrentDictionary<string, Color>();

        public Color[] Colors = new[]
        {
            Color.FromHex("#6000FF"), Color.FromHex("#FF9D00"), Color.FromHex("#11D4B3"), Color.FromHex("#D600F7"),
            Color.FromHex("#E6178F")
        };

        public Color GetColor(string key)
        {
            if (this.mappedColors.TryGetValue(key, out var ret)) return ret;
            // The pick cycles by the number of keys already mapped; with five colors, the seventh
            // new key (six mapped) gets Colors[1].
            ret = this.Colors[this.mappedColors.Count() % this.Colors.Length];
            // If another thread adds the same key first, TryAdd fails and this call returns Black
            // instead.
            return (this.mappedColors.TryAdd(key, ret)) ? ret : Color.Black;
        }
    }
}
