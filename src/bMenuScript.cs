/*
 * Shows a random example call built from Functions and Keys, refreshed every few seconds, with
 * buttons that load two example scenes.
 */
using UnityEngine;

public class bMenuScript : MonoBehaviour 
{
	public GUIText Text;
	public string[] Keys;
	public string[] Functions;
	
	private float savetime;
	private float random;
	
	void Update()
	{
		if(savetime + random < Time.time)
		{
			Text.text = "Example: \n" + Functions[Random.Range(0, Functions.Length)] + "(" + Keys[Random.Range(0, Keys.Length)] + ")";
			savetime = Time.time;
			// Random.Range with int arguments excludes the maximum, so this always yields 2, which
			// gives a two-second refresh.
			random = Random.Range(2,3);
		}
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width / 1.5f,Screen.height / 2.5f,120,40), "Example Buttons"))
		{
			Application.LoadLevel("ExampleGUITexture");
		}	
		
		if(GUI.Button(new Rect(Screen.width / 1.5f,Screen.height / 1.5f,120,40), "Example Axes"))
		{	
			Application.LoadLevel("Example2");
		}	
	}
}
