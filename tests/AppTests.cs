/*
 * Drives the app through the stub player: each test runs named actions through Host and then
 * checks the active scene, button states, the chosen animal, the tale's slide and the narration
 * clips. The player's objects, ScrollSnapRect.currentSlide and sceltaanimalescript.animaleScelto
 * are static and shared by every test, so the assembly attribute below makes the tests run one at
 * a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
	private static string Scene => SceneManager.GetActiveScene().name;

	private static bool PlayOn => GameObject.Find("Button Play").GetComponent<Button>().interactable;

	/// <summary>
	/// Calls Host.Start, then performs the actions in order, so each Walk begins its path again
	/// instead of going on from the last state.
	/// </summary>
	private static void Walk(params string[] actions)
	{
		Host.Start();
		foreach (string action in actions)
		{
			Host.Act(action);
		}
	}

	// The narration clips: P playing, M playing muted, m stopped muted, . stopped.
	private static string Clips => string.Concat(GameObject.Find("Narration").GetComponents<AudioSource>().Select(s => s.isPlaying ? (s.mute ? "M" : "P") : (s.mute ? "m" : ".")));

	/// <summary>
	/// The sprite's name tells whether the audio button shows the on or off state.
	/// </summary>
	private static string AudioSprite => GameObject.Find("Button Audio").GetComponent<Image>().sprite.name;

	[Fact]
	public void HomeOpensAnimalsAndInfoAndInfoComesBack()
	{
		Walk("Play");
		Assert.Equal("scelta_animale", Scene);
		Walk("Info");
		Assert.Equal("info", Scene);
		Host.Act("Home");
		Assert.Equal("home", Scene);
	}

	[Fact]
	public void BackKeyQuitsFromHome()
	{
		Walk("Escape");
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void AnimalChoiceKeepsTheAnimalAndOpensItsPage()
	{
		Walk("Play", "sceltaLeone");
		Assert.Equal("leone", sceltaanimalescript.animaleScelto);
		Assert.Equal("leone", Scene);
		Walk("Play", "goHome");
		Assert.Equal("home", Scene);
	}

	[Fact]
	public void PlayOpensTheMenuOnlyAfterTheCapture()
	{
		Walk("Play", "sceltaElefante", "play");
		Assert.Equal("elefante", Scene);
		Assert.False(PlayOn);
		Host.Act("salva");
		Assert.True(PlayOn);
		Host.Act("play");
		Assert.Equal("menuPrincipale", Scene);
		Walk("Play", "sceltaElefante", "goMenu");
		Assert.Equal("scelta_animale", Scene);
	}

	[Fact]
	public void MainMenuOpensTheChosenRhymeTheTalesOrGoesBack()
	{
		Walk("Play", "sceltaGatto", "salva", "play", "Filastrocca");
		Assert.Equal("gatto_filastrocca", Scene);
		Walk("Play", "sceltaGatto", "salva", "play", "Storia");
		Assert.Equal("scelta_fiaba", Scene);
		Walk("Play", "sceltaGatto", "salva", "play", "goBack");
		Assert.Equal("scelta_animale", Scene);
		// LoadScene only sets the scene to load next, so one Frame is needed before the menu
		// exists; with no animal chosen, Filastrocca leaves the menu open.
		Host.Start();
		sceltaanimalescript.animaleScelto = null;
		SceneManager.LoadScene("menuPrincipale");
		Player.Frame();
		Host.Act("Filastrocca");
		Assert.Equal("menuPrincipale", Scene);
	}

	[Fact]
	public void RhymeTurnsItsPlayButtonOffWhilePlaying()
	{
		Walk("Play", "sceltaCane", "salva", "play", "Filastrocca", "playFilastrocca");
		Assert.True(GameObject.Find("cane_filastrocca").GetComponent<AudioSource>().isPlaying);
		Assert.False(PlayOn);
		// Ending the clip gives the play button back to the user.
		Host.Act("end");
		Assert.True(PlayOn);
		Host.Act("goBack");
		Assert.Equal("menuPrincipale", Scene);
	}

	[Fact]
	public void TalePickerOpensTheTaleOrTheMenu()
	{
		Walk("Play", "sceltaCane", "salva", "play", "Storia", "storia3");
		Assert.Equal("fiaba3", Scene);
		Walk("Play", "sceltaCane", "salva", "play", "Storia", "goMenu");
		Assert.Equal("menuPrincipale", Scene);
	}

	[Fact]
	public void TaleKeepsOnlyTheChosenBookAndMutesContent()
	{
		Walk("Play", "sceltaGatto", "salva", "play", "Storia", "storia2");
		// Of all the books in the tale's layout, only the chosen animal's is left among the root
		// objects.
		Assert.Equal(new[] { "gatto_libro" }, SceneManager.GetActiveScene().GetRootGameObjects().Select(o => o.name).Where(n => n.EndsWith("_libro")));
		AudioSource content = GameObject.Find("Content").GetComponent<AudioSource>();
		Host.Act("scriptFiaba.Mute");
		Assert.True(content.mute);
		Host.Act("scriptFiaba.Mute");
		Assert.False(content.mute);
		Host.Act("goBack");
		Assert.Equal("scelta_fiaba", Scene);
	}

	[Fact]
	public void FourSlideTalePlaysASlidesClipAndCarriesTheMuteChoice()
	{
		Walk("Play", "sceltaLeone", "salva", "play", "Storia", "storia1");
		// Opening the tale starts the first slide's clip.
		Assert.Equal("P...", Clips);
		Host.Act("next");
		Assert.Equal(".P..", Clips);
		Host.Act("audioFiaba.Mute");
		Assert.Equal(".M..", Clips);
		Assert.Equal("audio_off", AudioSprite);
		Host.Act("next");
		// Moving on stops the muted clip and starts the next one still muted, so the mute choice
		// carries across slides.
		Assert.Equal(".mM.", Clips);
		Host.Act("audioFiaba.Mute");
		Assert.Equal(".mP.", Clips);
		Assert.Equal("audio_on", AudioSprite);
		Host.Act("next");
		Host.Act("next");
		// Four slides run from 0 to 3, so two more nexts reach the last one.
		Assert.Equal(3, ScrollSnapRect.currentSlide);
		Assert.Equal(".m.P", Clips);
		Host.Act("goBack");
		Host.Act("storia2");
		// Opening another tale runs ScrollSnapRect.Start again, which resets the static slide to
		// 0.
		Assert.Equal(0, ScrollSnapRect.currentSlide);
		Host.Act("next");
		Assert.Equal(".P..", Clips);
	}

	[Fact]
	public void FiveSlideTalePlaysTheFifthClip()
	{
		// Three nexts from slide 0 land on the fourth of five clips.
		Walk("Play", "sceltaLeone", "salva", "play", "Storia", "storia5", "next", "next", "next");
		Assert.Equal("...P.", Clips);
		Host.Act("next");
		Assert.Equal("....P", Clips);
	}
}
