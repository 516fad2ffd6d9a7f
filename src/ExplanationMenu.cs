/*
 * When the pointer enters this UI element, it writes a description into a shared Text, picked by
 * the lang preference; in bestiary mode it also copies this element's sprite into the main image.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ExplanationMenu : MonoBehaviour, IPointerEnterHandler
{
	private void Start()
	{
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		// A lang value other than rus or eng leaves the text as it was.
		if (PlayerPrefs.GetString("lang") == "rus")
		{
			discr.text = discrS;
		}
		if (PlayerPrefs.GetString("lang") == "eng")
		{
			discr.text = discrE;
		}
		if (bestiary)
		{
			mainimg.sprite = thsspr.sprite;
		}
	}

	private void Update()
	{
	}

	public Text discr;

	public string discrS;

	public string discrE;

	public bool bestiary;

	public Image mainimg;

	public Image thsspr;
}
