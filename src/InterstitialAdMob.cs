/*
 * Loads one interstitial ad in Start and polls it each frame, showing it as soon as it reports
 * loaded and then not again on this object. The ad is destroyed along with the object. The
 * subscribed event handlers only print a log line.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class InterstitialAdMob : MonoBehaviour {

	private BannerView bannerView;
	private InterstitialAd interstitial;
	/// <summary>
	/// showad is 0 until the single Show call, then 1.
	/// </summary>
	private int showad;


	// Use this for initialization
	void Start () {
		showad = 0;
		
		RequestInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
		// Until the load completes, ShowInterstitial runs and logs its not-ready message every
		// frame.
		if (showad == 0)
			ShowInterstitial();
			


	}

	void OnDestroy () {
		// Releases the ad created in RequestInterstitial, so Start must have run for interstitial
		// to be set.
		interstitial.Destroy();
	}

	private void RequestInterstitial()
	{
		
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Every handler is attached before LoadAd is called, so the load result reaches its
		// handler.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}

	private AdRequest createAdRequest()
	{
		// An empty builder gives a request with no targeting or test-device settings.
		return new AdRequest.Builder()
			.Build();
	}

	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			// Setting showad here is what stops Update from calling Show again.
			showad = 1;
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
	}
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// args.Message holds the reason text supplied by the ads library.
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	// Callbacks from the Interstitial.
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}


}
