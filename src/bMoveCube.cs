/*
 * Slides a cube sideways and spins it from bTouch input, using the plain or the state queries as
 * StateMode selects. It labels the call in use and keeps x within a fixed range.
 */
using UnityEngine;

public class bMoveCube : MonoBehaviour 
{
	public float SpeedRotate;
	public bool StateMode;
	public GUIText text;
	
	void Update()
	{
		if(!StateMode)
		{
			// The axis value is divided by 10 and applied each frame in world space, so the cube's
			// own spin does not change the slide direction.
			transform.Translate(bTouch.GetAxis("Horizontal") / 10f, 0,0, Space.World);
			if(bTouch.GetTouchDown("Left") || bTouch.GetTouchDown("Right"))
			{
				text.text = "bTouch.GetAxis(Horizontal)";
			}

			if(bTouch.GetTouch("Rotate"))
			{
				text.text = "bTouch.GetTouch(Rotate)";
				transform.Rotate(Vector3.right * Time.deltaTime * SpeedRotate);
				transform.Rotate(Vector3.up * Time.deltaTime * SpeedRotate, Space.World);
			}
		}
		else
		{
			transform.Translate(bTouch.GetAxisState("Horizontal") / 10f, 0,0, Space.World);
			if(bTouch.GetTouchDown("Left") || bTouch.GetTouchDown("Right"))
			{
				text.text = "bTouch.GetAxisState(Horizontal)";
			}

			if(bTouch.GetTouchState("Rotate"))
			{
				text.text = "bTouch.GetTouchState(Rotate)";
				transform.Rotate(Vector3.right * Time.deltaTime * SpeedRotate);
				transform.Rotate(Vector3.up * Time.deltaTime * SpeedRotate, Space.World);
			}
		}
		
		// Clamping after the move keeps x within ±3.3; e.g. an x of 3.4 is set back to 3.3.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -3.3f, 3.3f), transform.position.y, transform.position.z);
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(10,10,70,30), "Menu"))
		{
			Application.LoadLevel("Menu");	
		}
		
		if(GUI.Button(new Rect(10,50,150,30),"State Mode: " + (StateMode ? "On" : "Off")))
		{
			StateMode = !StateMode;
		}
	}
}
