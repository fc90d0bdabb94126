// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): it keeps the live objects.
// LoadScene ends them (but those kept by DontDestroyOnLoad), makes the name the active scene and
// raises sceneLoaded, where the host builds that scene's objects.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;

		public GameObject[] GetRootGameObjects()
		{
			return SceneManager.roots.FindAll(go => !SceneManager.kept.Contains(go)).ToArray();
		}
	}

	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<GameObject> kept = new List<GameObject>();
		private static Scene activeScene;

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return activeScene;
		}

		public static void LoadScene(string sceneName)
		{
			roots.RemoveAll(go => !kept.Contains(go));
			activeScene = new Scene { name = sceneName };
			if (sceneLoaded != null) { sceneLoaded(activeScene, LoadSceneMode.Single); }
		}
	}
}
