namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender value for AdRequest.setGender()
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown Gender 
        /// </summary>
        Unknown,

        /// <summary>
        /// Male
        /// </summary>
        Male,

        /// <summary>
        /// Female
        /// </summary>
        Female
    }
}
