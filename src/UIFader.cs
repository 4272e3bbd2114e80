/*
 * Fades a full-screen Image's alpha over time and holds a serializable pair of a name and a
 * GameObject. Fade picks the direction and starts a coroutine that waits, then lerps the alpha
 * each frame. A fade-in disables the image at the end, while a fade-out leaves it showing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UIFader: MonoBehaviour
{
	public enum FADE { FadeIn, FadeOut};
	public Image img;

	public void Fade(UIFader.FADE fadeDir, float fadeDuration, float StartDelay)
	{
		if(img != null)
		{
			if(fadeDir == FADE.FadeIn)
			{
				StartCoroutine(FadeCoroutine(1f, 0f, fadeDuration, StartDelay, true));
			}
			
			if(fadeDir == FADE.FadeOut)
			{
				StartCoroutine(FadeCoroutine(0f, 1f, fadeDuration, StartDelay, false));
			} 
		}
	}
	
	IEnumerator FadeCoroutine(float From, float To, float Duration, float StartDelay, bool DisableOnFinish)
	{
		yield return new WaitForSeconds(StartDelay);
		
		float t = 0f;
		
		Color col = img.color;
		
		img.enabled = true;
		img.color = new Color(col.r, col.g, col.b, From);
		
		while (t < 1f)
		{
			float alpha = Mathf.Lerp(From, To, t);
			img.color = new Color(col.r, col.g, col.b, alpha);
			
			// t advances by the fraction of Duration that has passed each frame; the last lerp
			// ends below To, so the alpha is set exactly after the loop.
			t += Time.deltaTime / Duration;
			yield return 0;
		}
		
		img.color = new Color(col.r, col.g, col.b, To);
		
		img.enabled = !DisableOnFinish;
	}
}



[System.Serializable]
public class UI_Screen
{
	public string UI_Name;
	public GameObject UI_Gameobject;
}
