/*
 * Sets up a story scene for the chosen animal and provides navigation and a mute toggle. Start
 * reads sceltaanimalescript.animaleScelto and destroys the book objects of the other three
 * animals, leaving only the selected one. Mute flips the mute flag on the AudioSource of the
 * Content object, with canMute tracking the current state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scriptFiaba : MonoBehaviour
{
	private string fiabaScelta;

	private bool canMute;

	private void Start()
	{
		canMute = true;
		// If no animal matches, e.g. animaleScelto is null, all four book objects stay in the
		// scene.
		if (sceltaanimalescript.animaleScelto == "leone")
		{
			Destroy(GameObject.Find("elefante_libro"));
			Destroy(GameObject.Find("cane_libro"));
			Destroy(GameObject.Find("gatto_libro"));
		}
		else if (sceltaanimalescript.animaleScelto == "cane")
		{
			Destroy(GameObject.Find("leone_libro"));
			Destroy(GameObject.Find("elefante_libro"));
			Destroy(GameObject.Find("gatto_libro"));
		}
		else if (sceltaanimalescript.animaleScelto == "gatto")
		{
			Destroy(GameObject.Find("leone_libro"));
			Destroy(GameObject.Find("elefante_libro"));
			Destroy(GameObject.Find("cane_libro"));
		}
		else if (sceltaanimalescript.animaleScelto == "elefante")
		{
			Destroy(GameObject.Find("leone_libro"));
			Destroy(GameObject.Find("cane_libro"));
			Destroy(GameObject.Find("gatto_libro"));
		}
	}

	public void goBack()
	{
		SceneManager.LoadScene("scelta_fiaba");
	}

	public void goMenu()
	{
		SceneManager.LoadScene("menuPrincipale");
	}

	public void Mute()
	{
		if (canMute)
		{
			// Content is looked up by name on every press, so the scene needs an object named
			// Content carrying an AudioSource.
			GameObject.Find("Content").GetComponent<AudioSource>().mute = true;
			canMute = false;
		}
		else
		{
			GameObject.Find("Content").GetComponent<AudioSource>().mute = false;
			canMute = true;
		}
	}
}
