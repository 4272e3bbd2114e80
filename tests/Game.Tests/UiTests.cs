/*
 * Tests UIFader timing, the QT_DistanceDropout culling of a scene prop, and
 * UIUtils.ResetRectTransform. Most of the objects are built by hand after Engine.Reset. Fade steps
 * are counted in frames of 0.02 s.
 */
using CodeStage.AdvancedFPSCounter;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
	/// <summary>A fader wired as the game-over screen's: its own Image, hidden at rest.</summary>
	static UIFader Fader()
	{
		Engine.Reset();
		UIFader fader = new GameObject("fader").AddComponent<UIFader>();
		fader.img = fader.gameObject.AddComponent<Image>();
		fader.img.enabled = false;
		return fader;
	}

	[Fact]
	public void FadeOutWaitsTheDelayThenRaisesTheAlphaOverTheDurationAndLeavesTheImageOn()
	{
		UIFader fader = Fader();
		fader.Fade(UIFader.FADE.FadeOut, 0.5f, 0.2f);
		// With a 0.2 s delay nothing changes for 9 frames. On the 10th frame the image turns on at
		// alpha 0.
		Play.Frames(9);
		Assert.Equal(1f, fader.img.color.a);
		Play.Frames(1);
		Assert.True(fader.img.enabled);
		Assert.Equal(0f, fader.img.color.a);
		Play.Frames(13);
		// 13 frames later alpha is about 0.26 / 0.5 = 0.52. By 20 more frames the 0.5 s fade has
		// ended at 1.
		Assert.InRange(fader.img.color.a, 0.45f, 0.55f);
		Play.Frames(20);
		Assert.Equal(1f, fader.img.color.a);
		Assert.True(fader.img.enabled);
	}

	[Fact]
	public void FadeInLowersTheAlphaAndHidesTheImageAndWithoutAnImageNothingHappens()
	{
		UIFader fader = Fader();
		fader.Fade(UIFader.FADE.FadeIn, 0.5f, 0f);
		Play.Frames(2);
		Assert.True(fader.img.enabled);
		// At most 0.04 s of the 0.5 s fade has run, so alpha lies between 0.9 and 1.
		Assert.InRange(fader.img.color.a, 0.9f, 1f);
		Play.Frames(30);
		Assert.Equal(0f, fader.img.color.a);
		Assert.False(fader.img.enabled);

		UIFader empty = new GameObject("empty").AddComponent<UIFader>();
		// A fader with no img must run 30 frames without throwing.
		empty.Fade(UIFader.FADE.FadeOut, 0.5f, 0f);
		Play.Frames(30);
	}

	[Fact]
	public void ThePropIsCulledAtOrBeyondTheDistanceFromItsCamera()
	{
		Play.Launch(2);
		Renderer prop = Play.Get<Renderer>("prop");
		Play.Frames(1);
		Assert.False(prop.enabled);
		prop.transform.position = new Vector3(0f, 1f, 14.9f);
		Play.Frames(1);
		// The prop shows at 14.9 and hides at 15, so the cut-off includes the distance itself.
		Assert.True(prop.enabled);
		prop.transform.position = new Vector3(0f, 1f, 15f);
		Play.Frames(1);
		Assert.False(prop.enabled);

		prop.transform.position = new Vector3(0f, 1f, 14.9f);
		GameObject custom = new GameObject("custom");
		custom.transform.position = new Vector3(0f, 1f, 100f);
		// A custom camera about 85 units away replaces the main one, so the prop hides even though
		// it is back at 14.9.
		Play.Get<QT_DistanceDropout>("prop").CustomCamera = custom.AddComponent<Camera>();
		Play.Frames(1);
		Assert.False(prop.enabled);
	}

	[Fact]
	public void ResetRectTransformStretchesTheRectOverItsParent()
	{
		// Passing typeof(RectTransform) makes the transform a RectTransform, which the cast needs.
		RectTransform rect = (RectTransform)new GameObject("panel", typeof(RectTransform)).transform;
		rect.pivot = new Vector2(0f, 1f);
		rect.anchoredPosition3D = new Vector3(10f, -20f, 5f);
		rect.localScale = new Vector3(2f, 2f, 2f);
		rect.localRotation = new Quaternion { z = 0.7071f, w = 0.7071f };
		// Every field starts away from its default, so each check below shows a reset. The
		// rotation is a quarter turn about z.
		UIUtils.ResetRectTransform(rect);
		Assert.Equal(Vector2.zero, rect.anchorMin);
		Assert.Equal(Vector2.one, rect.anchorMax);
		Assert.Equal(Vector2.zero, rect.offsetMin);
		Assert.Equal(Vector2.zero, rect.offsetMax);
		Assert.Equal(Vector2.zero, rect.sizeDelta);
		Assert.Equal(Vector3.zero, rect.anchoredPosition3D);
		Assert.Equal(new Vector2(0.5f, 0.5f), rect.pivot);
		Assert.Equal(Vector3.one, rect.localScale);
		Assert.Equal(Quaternion.identity, rect.localRotation);
	}
}
