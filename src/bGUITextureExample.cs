/*
 * Offers a Menu button and a State Mode toggle that sets StateMode and PressedColorOnlyInState
 * together on paired scripts.
 */
using UnityEngine;

public class bGUITextureExample : MonoBehaviour 
{
	public bTouchButtonGUITextureExample[] ExampleScripts;
	public bTouchButtonGUITexture[] Scripts;
	
	private string text = "State Mode: Off";
	bool p;
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(10,10,70,30), "Menu"))
		{
			Application.LoadLevel("Menu");	
		}
		
		if(GUI.Button(new Rect(10,50,150,30), text))
		{
			p = !p;
			UpdateScripts(p);
			if(p)
				text = "State Mode: On";
			else
				text = "State Mode: Off";		
		}	
	}
	
	void UpdateScripts(bool p)
	{
		// Scripts is indexed with the same i, so it must be at least as long as ExampleScripts.
		for(int i =0; i < ExampleScripts.Length; i++)
		{
			ExampleScripts[i].StateMode = p;	
			Scripts[i].PressedColorOnlyInState = p;
		}
	}
}
