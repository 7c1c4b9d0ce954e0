// Stand-in for the Google Mobile Ads plug-in, which is not rebuilt: it serves no ads and writes
// each call to standard output with the ad unit id, size and position.
using System;

namespace GoogleMobileAds.Api {
	public enum AdPosition {
		Bottom
	}

	public class AdSize {
		internal string text;

		public AdSize(int width, int height) {
			text = width + "x" + height;
		}
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string name;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			name = "Banner " + adUnitId + " " + size.text + " " + position;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine(name + ": LoadAd");
		}

		public void Show() {
			Console.WriteLine(name + ": Show");
		}

		public void Hide() {
			Console.WriteLine(name + ": Hide");
		}
	}

	public class InterstitialAd {
		string name;

		public InterstitialAd(string adUnitId) {
			name = "Interstitial " + adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine(name + ": LoadAd");
		}
	}
}
