namespace XLabs.Enums
{
    /// <summary>
    /// Position of The Image relative to The Text of The Element
    /// </summary>
    public enum ImageOrientation
    {
        /// <summary>
        /// The image to left.
        /// </summary>
        ImageToLeft,

        /// <summary>
        /// The image on top.
        /// </summary>
        ImageOnTop,

        /// <summary>
        /// The image to right.
        /// </summary>
        ImageToRight,

        /// <summary>
        /// The image on bottom.
        /// </summary>
        ImageOnBottom,

        /// <summary>
        /// Added last, it takes the value 4, so the four earlier placements keep 0 through 3.
        /// </summary>
        ImageCentered
    }
}
