namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad Positions supported by DFP
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Centered at the top of the screen
        /// </summary>
        Top,

        /// <summary>
        /// Centered at the bottom of the screen
        /// </summary>
        Bottom,

        /// <summary>
        /// Top Left position of the screen
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top Right position of the screen
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom Left position of the screen
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom Right positio nof the screen
        /// </summary>
        BottomRight
    }
}
