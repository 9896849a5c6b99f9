/*
 * Plays one AudioSource per slide across five ScrollSnapRect slides and switches track whenever
 * the static ScrollSnapRect.currentSlide changes. Update compares that value with lastSlide, stops
 * the sources of the slides on either side, applies the stored mute choice through controlMute and
 * starts the new slide's source. Mute flips canMute, mutes or unmutes the current slide's source
 * and swaps the "Button Audio" sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class audioFiaba_lunga : MonoBehaviour
{
	public AudioSource[] sounds;

	public AudioSource noise1;

	public AudioSource noise2;

	public AudioSource noise3;

	public AudioSource noise4;

	public AudioSource noise5;

	private bool canMute;

	private int lastSlide;

	public Sprite imageButtonOn;

	public Sprite imageButtonOff;

	private void Start()
	{
		canMute = true;
		noise1.Play();
		// The components are read into sounds so that sounds[n] is the source for slide n; the
		// noise fields and the mute methods all index by slide number.
		sounds = GetComponents<AudioSource>();
		noise1 = sounds[0];
		noise2 = sounds[1];
		noise3 = sounds[2];
		noise4 = sounds[3];
		noise5 = sounds[4];
	}

	private void Update()
	{
		// Runs once per slide change; only neighbouring sources are stopped, e.g. moving to slide
		// 3 stops noise3 and noise5 before noise4 plays.
		if (lastSlide != ScrollSnapRect.currentSlide)
		{
			if (ScrollSnapRect.currentSlide == 0)
			{
				noise2.Stop();
				controlMute();
				noise1.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
			else if (ScrollSnapRect.currentSlide == 1)
			{
				noise1.Stop();
				noise3.Stop();
				controlMute();
				noise2.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
			else if (ScrollSnapRect.currentSlide == 2)
			{
				noise2.Stop();
				noise4.Stop();
				controlMute();
				noise3.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
			else if (ScrollSnapRect.currentSlide == 3)
			{
				noise3.Stop();
				noise5.Stop();
				controlMute();
				noise4.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
			else if (ScrollSnapRect.currentSlide == 4)
			{
				noise4.Stop();
				controlMute();
				noise5.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
		}
	}

	/// <summary>
	/// Muting is set per AudioSource, so the current choice is copied onto each newly selected
	/// slide's source.
	/// </summary>
	public void controlMute()
	{
		if (!canMute)
		{
			sounds[ScrollSnapRect.currentSlide].mute = true;
		}
		else
		{
			sounds[ScrollSnapRect.currentSlide].mute = false;
		}
	}

	public void Mute()
	{
		Debug.Log("MUTE");
		if (canMute)
		{
			sounds[ScrollSnapRect.currentSlide].mute = true;
			canMute = false;
			GameObject.Find("Button Audio").GetComponent<Image>().sprite = imageButtonOff;
		}
		else
		{
			sounds[ScrollSnapRect.currentSlide].mute = false;
			canMute = true;
			GameObject.Find("Button Audio").GetComponent<Image>().sprite = imageButtonOn;
		}
	}
}
