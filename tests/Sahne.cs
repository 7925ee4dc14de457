using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the scene's part for a test: a fresh engine, objects with their fields set, frames, keys,
/// touches and the load-screen scene.
/// </summary>
public abstract class Sahne
{
	protected PressAnyKeyToContinue istem;
	protected Slider bar;

	protected Sahne()
	{
		Engine.Reset();
		SceneManager.sceneLoaded += (sahne, mod) =>
		{
			if (!sahne.name.StartsWith("LoadScreen")) return;
			istem = Yap<PressAnyKeyToContinue>();
			istem.gameObject.AddComponent<Text>();
			bar = Yap<ProgressBar>().gameObject.AddComponent<Slider>();
		};
	}

	/// <summary>An object holding T; its empty public engine and UI fields get objects of their own.</summary>
	protected static T Yap<T>(string tag = "Untagged") where T : Component
	{
		T c = new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			Type t = f.FieldType;
			if (f.GetValue(c) != null) continue;
			if (t == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
			else if (t == typeof(Transform)) f.SetValue(c, new GameObject(f.Name).transform);
			else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 3));
			else if (t == typeof(Sprite) || t == typeof(Texture2D)) f.SetValue(c, Activator.CreateInstance(t));
			else if (t.Namespace == "UnityEngine.UI" || t == typeof(Animator)) f.SetValue(c, new GameObject(f.Name).AddComponent(t));
		}
		return c;
	}

	protected static void Calis(float saniye) { Engine.Run(saniye); }
	protected static void Tus() { Engine.PressKey(); Engine.Frame(0.02f); }
	protected static string Sahnede { get { return SceneManager.GetActiveScene().name; } }

	/// <summary>What the physics sends when an object with this tag enters (or leaves) the trigger.</summary>
	protected static void Temas(Component hedef, string tag, string mesaj = "OnTriggerEnter")
	{
		hedef.gameObject.SendMessage(mesaj, new GameObject(tag) { tag = tag }.AddComponent<Collider>());
	}
}
