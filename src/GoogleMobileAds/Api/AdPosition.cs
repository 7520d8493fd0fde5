namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents the banner's desired position on screen.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// The numbers are fixed, so keep them stable if they are passed across a native boundary.
		/// </summary>
		Top = 0,
		Bottom = 1,
	}
}
