namespace GoogleMobileAds.Common
{
	interface IGoogleMobileAdsInterstitialClient
	{
		/// <summary>
		/// Call before LoadAd; check IsLoaded before ShowInterstitial, since showing needs a loaded
		/// ad.
		/// </summary>
		void CreateInterstitialAd(string adUnitId);

		/// <summary>
		/// Loads an interstitial ad.
		/// </summary>
		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		/// <summary>
		/// Returns true if the interstitial ad has been loaded.
		/// </summary>
		bool IsLoaded();

		/// <summary>
		/// Shows the interstitial ad.
		/// </summary>
		void ShowInterstitial();

		/// <summary>
		/// Destroys the interstitial ad.
		/// </summary>
		void DestroyInterstitial();
	}
}
