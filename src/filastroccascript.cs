/*
 * Plays the AudioSource on this GameObject when asked and keeps "Button Play" disabled while it
 * plays, re-enabling it once playback stops; goBack returns to the menuPrincipale scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class filastroccascript : MonoBehaviour
{
	private AudioSource audio;

	private void Start()
	{
		audio = GetComponent<AudioSource>();
		GameObject.Find("Button Play").GetComponent<Button>().interactable = true;
	}

	private void Update()
	{
		// Checked every frame, so the button becomes usable again as soon as the clip ends.
		if (!audio.isPlaying)
		{
			GameObject.Find("Button Play").GetComponent<Button>().interactable = true;
		}
		else
		{
			GameObject.Find("Button Play").GetComponent<Button>().interactable = false;
		}
	}

	public void goBack()
	{
		SceneManager.LoadScene("menuPrincipale");
	}

	public void playFilastrocca()
	{
		audio.Play();
	}
}
