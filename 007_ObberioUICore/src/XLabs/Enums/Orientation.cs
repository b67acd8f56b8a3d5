using System;

using Xamarin.Forms;

namespace XLabs.Enums
{
    /// <summary>
    /// Orientation flag levels.
    /// </summary>
    [Flags]
    public enum Orientation
    {
        // ReSharper disable once InconsistentNaming
        None,

        /// <summary>
        /// The portrait.
        /// </summary>
        Portrait,

        /// <summary>
        /// The landscape.
        /// </summary>
        Landscape,

        /// <summary>
        /// The portrait up.
        /// </summary>
        PortraitUp = Portrait | 4,

        /// <summary>
        /// The portrait down.
        /// </summary>
        PortraitDown = Portrait | 8,

        /// <summary>
        /// The landscape left.
        /// </summary>
        LandscapeLeft = Landscape | 16,

        /// <summary>
        /// The landscape right.
        /// </summary>
        LandscapeRight = Landscape | 32
    }
}
