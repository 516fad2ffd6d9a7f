using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Token: 0x020005D4 RID: 1492
public class ExplanationMenu : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler
{
	// Token: 0x060026FA RID: 9978 RVA: 0x00028BE9 File Offset: 0x00026FE9
	private void Start()
	{
	}

	// Token: 0x060026FC RID: 9980 RVA: 0x0018147F File Offset: 0x0017F87F
	public void OnPointerEnter(PointerEventData AxisEventData)
	{
		// If the "lang" key is missing, GetString returns an empty string. Any value other than
		// "rus" or "eng" leaves the text unchanged.
		if (PlayerPrefs.GetString("lang") == "rus")
		{
			this.discr.text = this.discrS;
		}
		if (PlayerPrefs.GetString("lang") == "eng")
		{
			this.discr.text = this.discrE;
		}
		// Only bestiary entries swap the main image to this entry's sprite; other entries change
		// just the text.
		if (this.bestiary)
		{
			this.mainimg.sprite = this.thsspr.sprite;
		}
	}

	// Token: 0x060026FD RID: 9981 RVA: 0x00028BE9 File Offset: 0x00026FE9
	private void Update()
	{
	}

	// Token: 0x04002F90 RID: 12176
	public Text discr;

	// Token: 0x04002F91 RID: 12177
	public string discrS;

	// Token: 0x04002F92 RID: 12178
	public string discrE;

	// Token: 0x04002F93 RID: 12179
	public bool bestiary;

	// Token: 0x04002F94 RID: 12180
	public Image mainimg;

	// Token: 0x04002F95 RID: 12181
	public Image thsspr;
}
