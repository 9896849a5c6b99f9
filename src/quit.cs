/*
 * Quits the application when Escape is pressed, checked each frame.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
