namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents the gender of the user.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// The numbers are fixed; Unknown is zero, the default for an unset value.
		/// </summary>
		Unknown = 0,
		Male = 1,
		Female = 2,
	}
}
