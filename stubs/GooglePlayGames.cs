// Stand-in for the Google Play Games sign-in SDK (GooglePlayGames), which is not rebuilt: DemoManager only
// names its namespace.
namespace GooglePlayGames
{
	public class PlayGamesPlatform { }
}
