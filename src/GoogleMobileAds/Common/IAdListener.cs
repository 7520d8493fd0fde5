namespace GoogleMobileAds.Common
{
	/// <summary>   
	/// A listener that is triggered by ad life cycle events.
	/// </summary>
	interface IAdListener
	{
		/// <summary>
		/// Called when an ad is successfully loaded and is now available to display.
		/// </summary>
		void FireAdLoaded();  
		
		/// <summary>
		/// Called when an ad request failed.
		/// </summary>
		void FireAdFailedToLoad(string message);  
		
		/// <summary>
		/// Called when an ad opens an overlay that covers the screen.
		/// </summary>
		void FireAdOpened();
		
		/// <summary>
		/// Called when an ad removes the overlay that was covering the screen.
		/// </summary>
		void FireAdClosing();
		
		/// <summary>
		/// Called when the overlay that covers the screen is removed.
		/// </summary>
		void FireAdClosed();
		
		/// <summary> 
		/// Called when an ad causes the user to leave the application.
		/// </summary>
		void FireAdLeftApplication();
	}
}
