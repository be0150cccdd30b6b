// Stand-in for the Heyzap ad SDK, which is not rebuilt: it shows nothing and counts the interstitials it
// was asked to show. An interstitial is available once fetched and used up by showing it.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		static bool fetched;
		public static int shown;

		public static void Fetch() => fetched = true;
		public static bool IsAvailable() => fetched;

		public static void Show()
		{
			if (fetched)
				shown++;
			fetched = false;
		}
	}
}
