/*
 * Checks that BTScale and BGScale size their RectTransforms from the parent's size on the first
 * frame.
 */
using UnityEngine;
using Xunit;

public class ScaleTests : SceneTest {
	[Fact]
	public void ButtonsKeepTheirAspectAndBackgroundsTakeTheParentSize () {
		RectTransform parent = Add<RectTransform> ("canvas");
		parent.sizeDelta = new Vector2 (2064, 900);
		BTScale button = Add<BTScale> ("button");
		button.gameObject.AddComponent<RectTransform> ();
		button.parentsize = parent;
		button.realwidth = 100;
		button.realheight = 50;
		BGScale background = Add<BGScale> ("background");
		background.gameObject.AddComponent<RectTransform> ();
		background.parentsize = parent;
		Frames (1);
		// A 100 by 50 button becomes 150 by 75 under a 2064 by 900 parent, keeping its 2:1 aspect,
		// while the background copies the parent size exactly.
		Assert.Equal (new Vector2 (150, 75), button.GetComponent<RectTransform> ().sizeDelta);
		Assert.Equal (new Vector2 (2064, 900), background.GetComponent<RectTransform> ().sizeDelta);
	}
}
