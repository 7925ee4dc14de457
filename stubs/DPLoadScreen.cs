// Stand-in for the DPLoadScreen load-screen package (not its code): shows a load-screen scene,
// loads the target scene asynchronously through SceneManager with Progress following it, and
// with waitForKey holds at the end until ActivateScene. It survives scene loads.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DPLoadScreen : MonoBehaviour
{
	static DPLoadScreen instance;
	public float Progress;
	public event Action OnStartWaitingEventToActivateScene;
	public event Action OnStartLoadEventAddictive;
	public event Action OnEndLoadEventAddictive;
	bool activate;

	public static DPLoadScreen Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject g = new GameObject("DPLoadScreen");
				DontDestroyOnLoad(g);
				instance = g.AddComponent<DPLoadScreen>();
			}
			return instance;
		}
	}

	public void LoadLevel(string sceneName, bool waitForKey, string loadScreenScene)
	{
		SceneManager.LoadScene(loadScreenScene);
		StartCoroutine(Load(sceneName, waitForKey));
	}

	IEnumerator Load(string sceneName, bool waitForKey)
	{
		Progress = 0;
		activate = !waitForKey;
		AsyncOperation op = SceneManager.LoadSceneAsync(sceneName);
		op.allowSceneActivation = false;
		while (op.progress < 0.9f)
		{
			yield return null;
			Progress = op.progress / 0.9f;
		}
		if (waitForKey && OnStartWaitingEventToActivateScene != null) OnStartWaitingEventToActivateScene();
		while (!activate) yield return null;
		// The handlers belong to the load-screen scene, which goes with this activation.
		OnStartWaitingEventToActivateScene = null;
		op.allowSceneActivation = true;
	}

	public void ActivateScene() { activate = true; }

	public void LoadLevelAddictive(string sceneName)
	{
		StartCoroutine(LoadAddictive(sceneName));
	}

	IEnumerator LoadAddictive(string sceneName)
	{
		Progress = 0;
		if (OnStartLoadEventAddictive != null) OnStartLoadEventAddictive();
		AsyncOperation op = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
		while (!op.isDone)
		{
			yield return null;
			Progress = op.progress;
		}
		if (OnEndLoadEventAddictive != null) OnEndLoadEventAddictive();
		OnStartLoadEventAddictive = null;
		OnEndLoadEventAddictive = null;
	}
}
