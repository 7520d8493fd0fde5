// Stand-in for the ad service's native client (the service can't be had here, and there is no
// network): a load always succeeds, and showing or destroying an ad writes a line
// saying which.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private readonly IAdListener listener;
		private string ad;
		private bool loaded;

		public AdClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			ad = "banner " + adSize.Width + "x" + adSize.Height + " at " + position + " (" + adUnitId + ")";
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			ad = "interstitial (" + adUnitId + ")";
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			listener.FireAdLoaded();
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowBannerView()
		{
			Console.WriteLine("ad shown: " + ad);
		}

		public void ShowInterstitial()
		{
			Console.WriteLine("ad shown: " + ad);
			listener.FireAdOpened();
		}

		public void HideBannerView()
		{
			Console.WriteLine("ad hidden: " + ad);
		}

		public void DestroyBannerView()
		{
			loaded = false;
		}

		public void DestroyInterstitial()
		{
			Console.WriteLine("ad destroyed: " + ad);
			loaded = false;
		}
	}
}
