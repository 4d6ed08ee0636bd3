/*
 * Each frame, sizes this RectTransform to realwidth by realheight multiplied by one uniform factor
 * taken from the parentsize rect.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {



	public RectTransform parentsize;
	public float realwidth;
	public float realheight;

	void Update () {
		float wscale = (parentsize.rect).width / 1032;
		float hscale = (parentsize.rect).height / 600;
		float scale = 0;
		// The smaller ratio is used so both sides shrink together: a 2064 by 900 parent gives 2
		// and 1.5, so the scale is 1.5.
		if (wscale < hscale) {
			scale = wscale;
		} else {
			scale = hscale;
		}
		GetComponent<RectTransform> ().sizeDelta = new Vector2 (realwidth*scale, realheight*scale);

	}
}
