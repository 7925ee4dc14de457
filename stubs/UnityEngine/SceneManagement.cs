// Stand-in for Unity's scene manager (not Unity itself): a single load destroys every object not
// kept with DontDestroyOnLoad and makes the scene active; the host or a test builds a scene's
// objects in sceneLoaded. An asynchronous load climbs to 0.9 over frames and waits there while
// allowSceneActivation is false.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
		internal string scene;
		internal LoadSceneMode mode;
		internal int frames;
	}

	public static class SceneManager
	{
		static Scene active;
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject g in Engine.objects.Where(g => !g.keep).ToArray()) Engine.Remove(g);
				active = new Scene { name = sceneName };
			}
			sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			AsyncOperation op = new AsyncOperation { scene = sceneName, mode = mode };
			loading.Add(op);
			return op;
		}

		internal static void Advance()
		{
			foreach (AsyncOperation op in loading.ToArray())
			{
				if (op.frames < 9) op.progress = ++op.frames / 10f;
				else if (op.allowSceneActivation)
				{
					loading.Remove(op);
					LoadScene(op.scene, op.mode);
					op.progress = 1;
					op.isDone = true;
				}
			}
		}

		internal static void Reset()
		{
			loading.Clear();
			active = new Scene();
			sceneLoaded = null;
		}
	}
}
