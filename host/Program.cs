// The start: does the engine's part for the game's first scene, the intro run by gir, and for the
// load screens it goes through. It makes their objects, runs frames at 30 a second, turns a line
// typed on the console (or the end of input, once the prompt shows) into a key press, and prints
// what the player sees and hears. It ends when the loaded game scene is active.
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		const float frame = 1f / 30;
		int keys = 0;
		bool endOfInput = false;
		new Thread(() => { while (Console.ReadLine() != null) Interlocked.Increment(ref keys); endOfInput = true; }) { IsBackground = true }.Start();

		SceneManager.LoadScene("giris");
		Console.WriteLine("scene: giris");
		Text prompt = null;
		Slider bar = null;
		string game = null;
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			Console.WriteLine("scene: " + scene.name);
			if (!scene.name.StartsWith("LoadScreen")) { game = scene.name; return; }
			GameObject text = new GameObject("PressAnyKeyToContinue");
			prompt = text.AddComponent<Text>();
			prompt.text = "Devam etmek için bir tuşa basın";
			prompt.enabled = false;
			text.AddComponent<PressAnyKeyToContinue>().donus = new GameObject("donus");
			bar = new GameObject("ProgressBar").AddComponent<Slider>();
			bar.gameObject.AddComponent<ProgressBar>();
		};

		GameObject harfler = new GameObject("harfler"), yedek = new GameObject("yedek");
		GameObject intro = new GameObject("gir");
		AudioSource sound = intro.AddComponent<AudioSource>();
		gir g = intro.AddComponent<gir>();
		g.harfler = harfler;
		g.yedek = yedek;
		g.bom_sesi = new AudioClip("bom_sesi", 2);

		int heard = 0, shown = -1;
		bool swapped = false, prompted = false;
		while (game == null)
		{
			if (keys > 0) { Interlocked.Decrement(ref keys); Engine.PressKey(); }
			else if (endOfInput && prompted) Engine.PressKey();
			Engine.Frame(frame);
			Thread.Sleep((int)(frame * 1000));

			for (; heard < sound.oneShots.Count; heard++) Console.WriteLine("sound: " + sound.oneShots[heard].name);
			if (!swapped && yedek.activeSelf && !harfler.activeSelf) { swapped = true; Console.WriteLine("letters: harfler swapped for yedek"); }
			if (bar != null && (int)(bar.value * 10) != shown) { shown = (int)(bar.value * 10); Console.WriteLine("loading: " + shown * 10 + "%"); }
			if (!prompted && prompt != null && prompt.enabled) { prompted = true; Console.WriteLine("prompt: " + prompt.text); }
		}
		Console.WriteLine("active scene: " + SceneManager.GetActiveScene().name);
	}
}
