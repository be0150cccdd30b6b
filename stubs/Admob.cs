// Stand-in for the AdMob native banner SDK (admob), which is not rebuilt: it shows nothing and keeps the
// names of the banners on screen.
using System.Collections.Generic;

namespace admob
{
	public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_CENTER, BOTTOM_LEFT }

	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();
		public readonly List<string> banners = new List<string>();

		public static Admob Instance() => instance;

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string name)
		{
			banners.Remove(name);
			banners.Add(name);
		}

		public void removeNativeBanner(string name) => banners.Remove(name);
	}
}
