// Stand-in for Unity's scene loading (UnityEngine.SceneManagement), which is not rebuilt: it records the
// scene that a script asks for; the engine's part (example/) builds the scenes.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scenes in the build by build index, and the one now loaded; the engine's part sets them.
		public static string[] scenesInBuild = new string[0];
		public static int activeSceneIndex;
		// The scene asked for last since the scene now loaded was built.
		public static string requestedScene;

		public static void LoadScene(string sceneName) => requestedScene = sceneName;
		public static void LoadScene(int sceneBuildIndex) => requestedScene = scenesInBuild[sceneBuildIndex];

		// Called by the engine's part as it builds a scene: the objects of the scene before are gone.
		public static void BeginScene(string sceneName)
		{
			GameObject.inScene.Clear();
			activeSceneIndex = Array.IndexOf(scenesInBuild, sceneName);
			requestedScene = null;
		}
	}
}
