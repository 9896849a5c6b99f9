/*
 * Button handlers that load scenes by build index: Info loads index 1 and Play loads index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class homeScript : MonoBehaviour
{
	public void Info()
	{
		SceneManager.LoadScene(1);
	}

	public void Play()
	{
		SceneManager.LoadScene(2);
	}
}
