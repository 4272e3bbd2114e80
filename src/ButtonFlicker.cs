using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flickers the button's Image off and on a few times, then leaves it on.
/// </summary>
public class ButtonFlicker : MonoBehaviour
{
	public void StartButtonFlicker()
	{
		StartCoroutine(Flicker(GetComponent<Image>()));
	}

	IEnumerator Flicker(Image img)
	{
		for (int i = 0; i < 6; i++)
		{
			img.enabled = !img.enabled;
			yield return new WaitForSeconds(0.1f);
		}
		img.enabled = true;
	}
}
