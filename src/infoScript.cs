/*
 * Unity component whose Home method loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class infoScript : MonoBehaviour {
	public void Home(){
		SceneManager.LoadScene (0);
	}
}
