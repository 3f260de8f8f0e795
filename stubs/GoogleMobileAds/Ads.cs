// Stand-in for the rest of the Google Mobile Ads plug-in (not the ad service): no ad is fetched;
// a banner only keeps whether it is shown or hidden.
using System;

namespace GoogleMobileAds.Api {
	public static class MobileAds {
		public static void Initialize(string appId) { }
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView {
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>Whether the banner is on screen now.</summary>
		public bool Shown { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		// A loaded banner shows at once.
		public void LoadAd(AdRequest request) {
			Shown = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Hide() { Shown = false; }
	}
}
