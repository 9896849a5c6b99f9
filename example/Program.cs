// The host's part: lays out each scene's objects under the names that the scripts look up, runs the
// frames and hands on a user's taps, back key and swipes, one action a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Top-level statements start the player in its first scene, print what it shows, then read
// standard input one line at a time. Each trimmed line goes to Act, and Show's view is printed
// after it. The loop ends when input ends or when Application.Quit clears isPlaying. Player calls
// LayOut at the start of the frame after a scene is asked for, once it has cleared the old scene's
// objects. Act and Show both read the live objects through the active scene's root list.
Host.Start();
Console.WriteLine(Host.Show());
string line;
while (Application.isPlaying && (line = Console.ReadLine()) != null)
{
	Host.Act(line.Trim());
	Console.WriteLine(Host.Show());
}

public static class Host
{
	/// <summary>
	/// These names are the animal scenes, and tale scenes also get one "&lt;name&gt;_libro" object
	/// for each of them.
	/// </summary>
	private static readonly string[] animals = { "leone", "cane", "gatto", "elefante" };

	// Blank placeholders for the audio button's art.
	private static readonly Sprite imageButtonOn = new Sprite { name = "audio_on" };

	private static readonly Sprite imageButtonOff = new Sprite { name = "audio_off" };

	public static void Start()
	{
		// Only index 0, home, is loaded by number; a scene such as menuPrincipale loads by name,
		// which needs only a LayOut branch.
		Player.Start(new[] { "home", "info", "scelta_animale" }, LayOut);
	}

	private static void LayOut(string scene)
	{
		// Each new GameObject joins Player.objects in its constructor, so creating it is enough to
		// place it in the scene.
		GameObject main = new GameObject(scene);
		if (scene == "home")
		{
			main.AddComponent<homeScript>();
			main.AddComponent<quit>();
		}
		else if (scene == "info")
		{
			main.AddComponent<infoScript>();
		}
		else if (scene == "scelta_animale")
		{
			main.AddComponent<sceltaanimalescript>();
		}
		else if (scene == "menuPrincipale")
		{
			main.AddComponent<menuPrincScript>();
		}
		else if (scene == "scelta_fiaba")
		{
			main.AddComponent<sceltaFiaba>();
		}
		else if (animals.Contains(scene))
		{
			main.AddComponent<saveTexture>();
			new GameObject("Region_Capture_Unity").AddComponent<RenderTextureCamera>();
			new GameObject("Button Play").AddComponent<Button>();
		}
		else if (scene.EndsWith("_filastrocca"))
		{
			main.AddComponent<AudioSource>();
			main.AddComponent<filastroccascript>();
			new GameObject("Button Play").AddComponent<Button>();
		}
		else if (scene.StartsWith("fiaba"))
		{
			// The comparison is ordinal: fiaba1 to fiaba4 get 4 slides and fiaba5 onward get 5,
			// but "fiaba10" also sorts before "fiaba5" and gets 4.
			int slides = string.CompareOrdinal(scene, "fiaba5") < 0 ? 4 : 5;
			main.AddComponent<scriptFiaba>();
			foreach (string animal in animals)
			{
				new GameObject(animal + "_libro");
			}
			GameObject content = new GameObject("Content");
			content.AddComponent<AudioSource>();
			// ScrollSnapRect takes lastSlide as childCount - 1; with 4 slides, each swipe moves
			// the scroll position by 1/3.
			content.AddComponent<RectTransform>().childCount = slides;
			GameObject scrollView = new GameObject("Scroll View");
			scrollView.AddComponent<ScrollRect>().content = content.GetComponent<RectTransform>();
			scrollView.AddComponent<ScrollSnapRect>();
			GameObject narration = new GameObject("Narration");
			// There is one source per slide, but GetComponent below returns the first, so only
			// that one becomes noise1.
			for (int i = 0; i < slides; i++)
			{
				narration.AddComponent<AudioSource>();
			}
			// The Inspector's fields of audioFiaba and of audioFiaba_lunga.
			dynamic audio = slides == 4 ? narration.AddComponent<audioFiaba>() : narration.AddComponent<audioFiaba_lunga>();
			// Because audio is dynamic, these assignments resolve at run time on whichever class
			// was added.
			audio.noise1 = narration.GetComponent<AudioSource>();
			audio.imageButtonOn = imageButtonOn;
			audio.imageButtonOff = imageButtonOff;
			new GameObject("Button Audio").AddComponent<Image>().sprite = imageButtonOn;
		}
	}

	/// <summary>
	/// One action, then one frame: a tap on a script's public method, Escape, a swipe (next or prev),
	/// or end, the end of the clip that is playing.
	/// </summary>
	public static void Act(string action)
	{
		GameObject[] objects = SceneManager.GetActiveScene().GetRootGameObjects();
		if (action == "next" || action == "prev")
		{
			// A press at x 100 that ends at x 0 is a leftward drag, which ScrollSnapRect reads as
			// next; ending at x 200 means prev.
			PointerEventData swipe = new PointerEventData { pressPosition = new Vector2 { x = 100 }, position = new Vector2 { x = action == "next" ? 0 : 200 } };
			foreach (IEndDragHandler handler in objects.SelectMany(o => o.GetComponents<IEndDragHandler>()))
			{
				handler.OnEndDrag(swipe);
			}
		}
		else if (action == "end")
		{
			// This stops every source in the scene, not only the one that is playing.
			foreach (AudioSource source in objects.SelectMany(o => o.GetComponents<AudioSource>()))
			{
				source.Stop();
			}
		}
		else if (action != "Escape")
		{
			// "Script.Method" limits the search to one script type, while a bare "Method" searches
			// all scripts; parts[^1] is always the method name.
			string[] parts = action.Split('.');
			var taps = (from o in objects
				from script in o.GetComponents<MonoBehaviour>()
				where parts.Length == 1 || script.GetType().Name == parts[0]
				let method = script.GetType().GetMethod(parts[^1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)
				where method != null
				select (script, method)).ToList();
			// With zero or several matches nothing is invoked and no frame runs.
			if (taps.Count != 1)
			{
				Console.WriteLine(taps.Count == 0 ? "no button for " + action : "more than one button for " + action);
				return;
			}
			taps[0].method.Invoke(taps[0].script, null);
		}
		// Escape holds only for this frame, because Frame resets the key after every Update.
		Player.Frame(action == "Escape" ? KeyCode.Escape : KeyCode.None);
	}

	/// <summary>
	/// The scene's name, then each live object with what a user sees of it.
	/// </summary>
	public static string Show()
	{
		List<string> lines = new List<string> { "scene: " + SceneManager.GetActiveScene().name };
		foreach (GameObject o in SceneManager.GetActiveScene().GetRootGameObjects())
		{
			IEnumerable<string> seen = o.GetComponents<Component>().Select(c => c switch
			{
				Button button => button.interactable ? "button on" : "button off",
				AudioSource source => (source.isPlaying ? "playing" : "stopped") + (source.mute ? " muted" : ""),
				Image image => "sprite " + image.sprite.name,
				ScrollRect scroll => $"scrolled to {scroll.horizontalNormalizedPosition:0.##}",
				_ => null
			}).Where(s => s != null);
			// TrimEnd drops the trailing ": " when an object shows nothing, leaving just its
			// indented name.
			lines.Add(("  " + o.name + ": " + string.Join(", ", seen)).TrimEnd(' ', ':'));
		}
		return string.Join(Environment.NewLine, lines);
	}
}
