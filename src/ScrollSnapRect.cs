using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Snaps the tale's scroll view to one slide a swipe; currentSlide is the slide shown.
/// </summary>
public class ScrollSnapRect : MonoBehaviour, IEndDragHandler
{
	public static int currentSlide;

	private ScrollRect scrollRect;

	private void Start()
	{
		// Static, so each tale scene starts again from its first slide.
		currentSlide = 0;
		scrollRect = GetComponent<ScrollRect>();
		scrollRect.horizontalNormalizedPosition = 0f;
	}

	/// <summary>
	/// A swipe to the left shows the next slide, one to the right the previous one, never past the
	/// first or the last slide.
	/// </summary>
	public void OnEndDrag(PointerEventData eventData)
	{
		int lastSlide = scrollRect.content.childCount - 1;
		if (eventData.position.x < eventData.pressPosition.x && currentSlide < lastSlide)
		{
			currentSlide++;
		}
		else if (eventData.position.x > eventData.pressPosition.x && currentSlide > 0)
		{
			currentSlide--;
		}
		scrollRect.horizontalNormalizedPosition = (float)currentSlide / lastSlide;
	}
}
