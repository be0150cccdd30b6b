// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which is not rebuilt: it shows nothing and
// counts the interstitials it was asked to show. An ad is ready once initialised and used up by showing it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;
		public static int shown;

		public static void Initialize(string gameId) => ready = true;
		public static bool IsReady() => ready;

		public static void Show()
		{
			if (ready)
				shown++;
			ready = false;
		}
	}
}
