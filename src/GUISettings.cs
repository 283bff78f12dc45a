/*
 * Draws an immediate-mode settings overlay. A left toggle opens buttons that pick the
 * FPTouchController joystick type, a right toggle opens buttons that pick its rotation type, and a
 * centre button loads the Menu scene. Choices go straight to static setters, so this component
 * keeps only two open flags.
 */
using UnityEngine;

public class GUISettings : MonoBehaviour {
	private bool isOpenWindowRotation;
	private bool isOpenWindowJoystick;
	
	void OnGUI()
	{
		// OnGUI runs several times a frame, but GUI.Button returns true only on the click itself,
		// so each press flips the flag once.
		if(GUI.Button(new Rect(0,0,100,50), "Joystick"))
		{
			isOpenWindowJoystick = !isOpenWindowJoystick;
		}
		
		if(isOpenWindowJoystick)
		{
			if(GUI.Button(new Rect(0,55,150,50), "Dynamic Joystick"))
			{
				FPTouchController.SetJoystickType(FPTouchController.JoystickEnum.Dynamic);
			}
			
			if(GUI.Button(new Rect(0,105,150,50), "Static Joystick"))
			{
				FPTouchController.SetJoystickType(FPTouchController.JoystickEnum.Static);
			}
			
			if(GUI.Button(new Rect(0,155,200,50), "Acceleration (Only Mobile)"))
			{
				FPTouchController.SetJoystickType(FPTouchController.JoystickEnum.Acceleration);
			}
		}
		
		// Positions on this side are measured from Screen.width, so the panel stays right-aligned
		// at any resolution.
		if(GUI.Button(new Rect(Screen.width - 100,0,100,50), "Rotation"))
		{
			isOpenWindowRotation = !isOpenWindowRotation;
		}
		
		if(isOpenWindowRotation)
		{
			if(GUI.Button(new Rect(Screen.width - 150, 55,150,50), "Classic"))
			{
				FPTouchController.SetRotationType(FPTouchController.RotationEnum.Classic);
			}
			
			if(GUI.Button(new Rect(Screen.width - 150,105,150,50), "Joystick"))
			{
				FPTouchController.SetRotationType(FPTouchController.RotationEnum.Joystick);
			}

			if(GUI.Button(new Rect(Screen.width - 200,155,200,50), "Acceleration (Only Mobile)"))
			{
				FPTouchController.SetRotationType(FPTouchController.RotationEnum.Acceleration);
			}
			
			if(GUI.Button(new Rect(Screen.width - 200,205,200,50), "Gyroscope (Only Mobile)"))
			{
				FPTouchController.SetRotationType(FPTouchController.RotationEnum.Gyroscope);
			}
		}
		
		if(GUI.Button(new Rect(Screen.width / 2,0,100,50), "Menu"))
		{
			Application.LoadLevel("Menu");	
		}
	}
}
