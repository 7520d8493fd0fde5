/*
 * Creates a standard-size banner ad anchored to the top of the screen when the component starts,
 * subscribes a logging handler to each banner event, and loads it with a default request. Update
 * then shows the banner once, on the first frame, using showad as a one-shot flag. The
 * interstitial members follow the same pattern: one method shows the interstitial only when it
 * reports loaded, and the handlers in the second region only print the event name.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// The constructor takes a Type but stores nothing, so the attribute carries no data and only marks
/// the member it is placed on.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
  public MonoPInvokeCallbackAttribute(Type type) { }
}

public class BannerAdMob : MonoBehaviour {

	public BannerView bannerView;
	private InterstitialAd interstitial;
	/// <summary>
	/// Set to 0 by Start and to 1 after the first Show, so Show runs once per component lifetime.
	/// </summary>
	private int showad;
	// Use this for initialization
	void Start () {
		showad = 0;
		RequestBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		// This fires on the first frame after Start and calls Show whether or not the ad has
		// finished loading.
		if (showad == 0) {
			bannerView.Show();
			showad = 1;
		}
	}

	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";

		// Create a 320x50 banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		// Every handler subscribed here only prints a line; none changes showad or the banner
		// view.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}

	/// <summary>
	/// No targeting, keywords or test devices are set, so the request carries only the builder's
	/// defaults.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
				.Build();
	}

	void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else {
			print("Interstitial is not ready yet.");
		}
	}


	#region Banner callback handlers

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		 print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		 print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		 print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		 print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		 print("HandleAdLeftApplication event received");
	}

	#endregion
	#region Interstitial callback handlers

	/// <summary>
	/// These handlers use the banner handlers' logging pattern, and each message names the
	/// interstitial event.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		          + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	
	#endregion
}
