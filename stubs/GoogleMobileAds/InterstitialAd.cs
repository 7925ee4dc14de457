// Stand-in for the Google Mobile Ads interstitial (an ad service, not its code): it serves a blank
// ad and counts what is shown. A test sets failNextLoad to make the next load fail with that message.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		public static int shown;
		public static string failNextLoad;
		bool loaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			string message = failNextLoad;
			failNextLoad = null;
			loaded = message == null;
			if (message != null && OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			shown++;
		}
	}
}
