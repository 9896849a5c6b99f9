// A plain stand-in for the region-capture add-on's camera script, which renders the printed page's
// region into a texture: there is no camera or renderer here, so MakeScreen only records the capture.
using UnityEngine;

public class RenderTextureCamera : MonoBehaviour
{
	public bool imageExists;

	public void MakeScreen()
	{
		imageExists = true;
	}
}
