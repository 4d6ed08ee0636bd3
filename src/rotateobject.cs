/*
 * Aims this transform by dragging on a touch screen. A moving first finger rotates it unless it is
 * over one of two screen regions kept for on-screen controls. A second finger that moves while the
 * first is held or moving also rotates it. When the camera's field of view is below 40, both paths
 * use much lower speeds for finer aim. Both paths can run in the same frame.
 */
using UnityEngine;

public class rotateobject : MonoBehaviour
{
	float x; 
	float y;
	public bool invertX;
	public bool invertY;

	public Camera maincamera;
	bool fire;

	Rect myRect;
	Rect myRect1;
	Event e;

	Event e1;

	float speed = 30f;
	float speed1=25f;
	public float sensitivityX=5f;
	public float sensitivityY=5f;
	void Update()
	{
		e = Event.current;
		e1 = Event.current;
		//Rect(float left, float top, float width, float height);
		float width = Screen.width/6f;
		float height= Screen.height/1f;
		// The regions are recomputed every frame from the screen size. On a 1200 by 800 screen,
		// myRect is (0, 0, 200, 800), the full-height left sixth, and myRect1 is (900, 300, 300,
		// 500), the lower right quarter.
		myRect = new Rect (0,Screen.height-height,width,height);

		float width1 = Screen.width/4f;
		float height1= Screen.height/1.6f;
		myRect1 = new Rect (Screen.width-width1,Screen.height-height1,width1,height1);

		if (Input.touchCount > 0) 
		{
			if (Input.GetTouch (0).phase == TouchPhase.Moved) 
			{
				// Drags over the on-screen controls do not aim. Touch positions start at the bottom
				// left, so y is flipped into the rects' GUI space.
				Vector2 touchPos = new Vector2 (Input.GetTouch (0).position.x, Screen.height - Input.GetTouch (0).position.y);
				if (!(myRect.Contains(touchPos))&&!(myRect1.Contains(touchPos))) 
				{
					Vector2 delt = (Input.GetTouch (0)).deltaPosition;

					// Scaled down while zoomed in, so the same drag turns roughly a tenth as far.
					if (maincamera.fieldOfView < 40.0f || maincamera.fieldOfView==15.0f) {
						speed = 3f;
						speed1 = 3f;
					} else {
						speed = 30f;
						speed1 = 25f;

					}

					delt.y = +delt.y; 
					delt.x = +delt.x;
					// Vertical drag sets pitch and horizontal drag sets yaw about the local axes.
					// A 10 pixel horizontal drag at 0.02 seconds per frame turns 10 × 30 × 0.02 =
					// 6 degrees, or 0.6 degrees when zoomed.
					transform.Rotate (-delt.y * speed1 * Time.deltaTime, delt.x * speed * Time.deltaTime, 0);

					float rota_z=transform.rotation.z;
					if(rota_z>=0.0f){
						rota_z=0.0f;
					}
				}
			}
		}
		if (Input.touchCount > 1) 
		{
			if (Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch (0).phase == TouchPhase.Moved) 
			{
				// The second finger's position is not tested against the control regions, and its
				// zoomed speed is 6 instead of 3.
				if (Input.GetTouch (1).phase == TouchPhase.Moved) {
					Vector2 delt = (Input.GetTouch (1)).deltaPosition;

					if (maincamera.fieldOfView < 40.0f || maincamera.fieldOfView==15.0f) {
						speed = 6f;
						speed1 = 6f;
					} else {
						speed = 30f;
						speed1 = 25f;

					}
					delt.y = +delt.y; 
					delt.x = +delt.x;
					transform.Rotate (-delt.y * speed1 * Time.deltaTime, delt.x * speed * Time.deltaTime, 0);

					float rota_z=transform.rotation.z;
					if(rota_z>=0.0f){
						rota_z=0.0f;
					}
				}
			}
		}
	} 
	void OnGUI(){
	}
}
