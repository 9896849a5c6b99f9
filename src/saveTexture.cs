/*
 * Drives a capture screen: salva asks the RenderTextureCamera on Region_Capture_Unity to make a
 * screenshot, and "Button Play" stays disabled until that component reports imageExists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class saveTexture : MonoBehaviour
{
	public void salva()
	{
		GameObject.Find("Region_Capture_Unity").GetComponent<RenderTextureCamera>().MakeScreen();
	}

	public void goMenu()
	{
		SceneManager.LoadScene("scelta_animale");
	}

	public void play()
	{
		// The same check guards the load, so calling play before a capture exists does nothing.
		if (GameObject.Find("Region_Capture_Unity").GetComponent<RenderTextureCamera>().imageExists)
		{
			SceneManager.LoadScene("menuPrincipale");
		}
	}

	private void Start()
	{
		GameObject.Find("Button Play").GetComponent<Button>().interactable = false;
	}

	private void Update()
	{
		if (GameObject.Find("Region_Capture_Unity").GetComponent<RenderTextureCamera>().imageExists)
		{
			GameObject.Find("Button Play").GetComponent<Button>().interactable = true;
		}
	}
}
