// Stand-in for the StartApp ad SDK, which is not rebuilt: it shows nothing and counts the interstitials it
// was asked to show. An ad is ready once loaded and used up by showing it.
namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;
		public static int shown;

		public static void init() { }
		public static void loadAd() => loaded = true;

		public static void showAd()
		{
			if (loaded)
				shown++;
			loaded = false;
		}
	}
}
