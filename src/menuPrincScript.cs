/*
 * Routes the main menu buttons to scenes, choosing the rhyme scene from the static
 * sceltaanimalescript.animaleScelto set on the animal selection screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuPrincScript : MonoBehaviour
{
	public void Filastrocca()
	{
		// The scene is picked from the chosen animal, e.g. "gatto" loads gatto_filastrocca; if
		// animaleScelto is null or any other value, no branch matches and no scene loads.
		if (sceltaanimalescript.animaleScelto == "leone")
		{
			SceneManager.LoadScene("leone_filastrocca");
		}
		else if (sceltaanimalescript.animaleScelto == "cane")
		{
			SceneManager.LoadScene("cane_filastrocca");
		}
		else if (sceltaanimalescript.animaleScelto == "gatto")
		{
			SceneManager.LoadScene("gatto_filastrocca");
		}
		else if (sceltaanimalescript.animaleScelto == "elefante")
		{
			SceneManager.LoadScene("elefante_filastrocca");
		}
	}

	public void Storia()
	{
		SceneManager.LoadScene("scelta_fiaba");
	}

	public void goBack()
	{
		SceneManager.LoadScene("scelta_animale");
	}

	private void Start()
	{
	}

	private void Awake()
	{
	}
}
