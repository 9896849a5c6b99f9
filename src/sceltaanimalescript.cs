/*
 * Animal selection buttons: each stores its animal name in animaleScelto and loads the scene of
 * the same name; goHome loads build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceltaanimalescript : MonoBehaviour
{
	/// <summary>
	/// Static so the choice outlives scene loads; menuPrincScript and scriptFiaba read it to pick
	/// animal-specific scenes and objects.
	/// </summary>
	public static string animaleScelto;

	public void sceltaLeone()
	{
		animaleScelto = "leone";
		SceneManager.LoadScene("leone");
	}

	public void sceltaCane()
	{
		animaleScelto = "cane";
		SceneManager.LoadScene("cane");
	}

	public void sceltaGatto()
	{
		animaleScelto = "gatto";
		SceneManager.LoadScene("gatto");
	}

	public void sceltaElefante()
	{
		animaleScelto = "elefante";
		SceneManager.LoadScene("elefante");
	}

	public void goHome()
	{
		SceneManager.LoadScene(0);
	}
}
