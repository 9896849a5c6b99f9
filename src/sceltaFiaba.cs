/*
 * Button handlers for the story selection screen: storia1 to storia8 each load the matching fiaba1
 * to fiaba8 scene, goBack loads scelta_fiaba and goMenu returns to menuPrincipale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceltaFiaba : MonoBehaviour
{
	private string fiabaScelta;

	public void goBack()
	{
		SceneManager.LoadScene("scelta_fiaba");
	}

	public void goMenu()
	{
		SceneManager.LoadScene("menuPrincipale");
	}

	/// <summary>
	/// The method number equals the scene suffix, so each storiaN needs a scene named fiabaN in the
	/// build.
	/// </summary>
	public void storia1()
	{
		SceneManager.LoadScene("fiaba1");
	}

	public void storia2()
	{
		SceneManager.LoadScene("fiaba2");
	}

	public void storia3()
	{
		SceneManager.LoadScene("fiaba3");
	}

	public void storia4()
	{
		SceneManager.LoadScene("fiaba4");
	}

	public void storia5()
	{
		SceneManager.LoadScene("fiaba5");
	}

	public void storia6()
	{
		SceneManager.LoadScene("fiaba6");
	}

	public void storia7()
	{
		SceneManager.LoadScene("fiaba7");
	}

	public void storia8()
	{
		SceneManager.LoadScene("fiaba8");
	}
}
