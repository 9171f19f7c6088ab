namespace GoogleMobileAds.Api {
    /// <summary>
    /// The AdPosition enum is used to indicate where a BannerView will be
    /// positioned in an app.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Banner position: Top
        /// </summary>
        Top = 0,

        /// <summary>
        /// Banner position: Bottom
        /// </summary>
        Bottom,

        /// <summary>
        /// Banner position: Top Left
        /// </summary>
        TopLeft,

        /// <summary>
        /// Banner position: Top Right
        /// </summary>
        TopRight,

        /// <summary>
        /// Banner position: Bottom Left
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Banner position: Bottom Right
        /// </summary>
        BottomRight
    };
}
