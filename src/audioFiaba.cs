/*
 * Plays one AudioSource per slide of a ScrollSnapRect carousel and switches track whenever the
 * static ScrollSnapRect.currentSlide changes. Update compares that value with lastSlide, stops the
 * sources of adjacent slides, applies the stored mute choice through controlMute and starts the
 * new slide's source. Mute flips canMute, mutes or unmutes the current slide's source and swaps
 * the "Button Audio" sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class audioFiaba : MonoBehaviour
{
	public AudioSource[] sounds;

	public AudioSource noise1;

	public AudioSource noise2;

	public AudioSource noise3;

	public AudioSource noise4;

	private bool canMute;

	private int lastSlide;

	public Sprite imageButtonOn;

	public Sprite imageButtonOff;

	private void Start()
	{
		canMute = true;
		noise1.Play();
		// sounds is indexed by slide number, so sounds[n] must be the source for slide n;
		// controlMute and Mute rely on this mapping.
		sounds = GetComponents<AudioSource>();
		noise1 = sounds[0];
		noise2 = sounds[1];
		noise3 = sounds[2];
		noise4 = sounds[3];
	}

	private void Update()
	{
		// Acts once per slide change and stops only the sources of neighbouring slides, e.g.
		// moving to slide 2 stops noise2 and noise4 before noise3 plays.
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
				controlMute();
				noise4.Play();
				lastSlide = ScrollSnapRect.currentSlide;
			}
		}
	}

	/// <summary>
	/// Muting is set per AudioSource, so the current choice has to be copied onto each newly
	/// selected slide's source.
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
