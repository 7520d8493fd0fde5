namespace GoogleMobileAds.Common
{
	interface IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Must be called before LoadAd, Show, Hide or Destroy, since they act on the banner this
		/// creates.
		/// </summary>
		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
							  GoogleMobileAds.Api.AdPosition position);	

		/// <summary>
		/// Loads a Google Mobile Ads banner ad.
		/// </summary>
		void LoadAd(GoogleMobileAds.Api.AdRequest request);

		/// <summary>
		/// Displays the banner view on the screen.
		/// </summary>
		void ShowBannerView();

		/// <summary>
		/// Hides the banner view from the screen.
		/// </summary>
		void HideBannerView();

		/// <summary>
		/// Destroys the banner view.
		/// </summary>
		void DestroyBannerView();
	}
}
