/*
 * Each frame, sets this object's RectTransform size to the parentsize rect's width and height.
 */
using UnityEngine;

public class BGScale : MonoBehaviour {



	public RectTransform parentsize;



	void Update () {
		
		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (parentsize.rect.width, parentsize.rect.height);

	}
}
