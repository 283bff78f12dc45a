/*
 * Reports on two GUIText labels which bTouch queries fire for one button key. Each public flag
 * enables one group of checks, and StateMode switches the hold and release checks from the plain
 * queries to their state variants. The label names the query that fired.
 */
using UnityEngine;

public class bTouchButtonGUITextureExample : MonoBehaviour 
{
	public string buttonkey;
	
	/// <summary>
	/// The flags are independent, so several can be on at once, and a later group overwrites an
	/// earlier group's text in the same frame.
	/// </summary>
	public bool isTouchDown;
	public bool isTouch;
	public bool isTouchUp;
	public bool isTouchUp2;
	public bool isDoubleTouch;
	
	public GUIText guitext;
	public GUIText guitextInfo;
	
	public bool StateMode;
	
	void Update()
	{
		if(isTouchDown)
		{
			if(bTouch.GetTouchDown(buttonkey))
			{
				// The random number makes each new event change the label, so repeated presses
				// stay visible.
				guitext.text = "Touch Down \n" + Random.Range(0,100);
				guitextInfo.text = "bTouch.GetTouchDown("+ buttonkey +")";
			}
		}
		
		if(isTouch)
		{
			if(!StateMode)
			{
				if(bTouch.GetTouch(buttonkey))
				{
					// Hold time is formatted to two decimal places; e.g. 1.237 shows as 1.24.
					guitext.text = "Touching \n" + bTouch.GetHoldTime(buttonkey).ToString("f2");
					guitextInfo.text = "bTouch.GetTouch("+ buttonkey +")";
				}
				
				if(bTouch.GetTouchUp(buttonkey))
				{
					guitext.text = "Touch Me";
					guitextInfo.text = "bTouch.GetTouchUp("+ buttonkey +")";
				}
			}
			else
			{
				if(bTouch.GetTouchState(buttonkey))
				{
					guitext.text = "Touching \n" + bTouch.GetHoldTimeState(buttonkey).ToString("f2");
					guitextInfo.text = "bTouch.GetTouchState("+ buttonkey +")";
				}
				
				if(bTouch.GetTouchUpState(buttonkey))
				{
					guitext.text = "Touch Me";
					guitextInfo.text = "bTouch.GetTouchUpState("+ buttonkey +")";
				}	
			}
		}
		
		if(isTouchUp)
		{
			if(!StateMode)
			{
				if(bTouch.GetTouchUp(buttonkey))
				{
					guitext.text = "Touch Up \n" + Random.Range(0,100);
					guitextInfo.text = "bTouch.GetTouchUp("+ buttonkey +")";
				}
			}
			else
			{
				if(bTouch.GetTouchUpState(buttonkey))
				{
					guitext.text = "Touch Up \n" + Random.Range(0,100);
					guitextInfo.text = "bTouch.GetTouchUpState("+ buttonkey +")";
				}	
			}
		}
		
		if(isTouchUp2)
		{
			if(bTouch.GetTouchUpState2(buttonkey))
			{
				guitext.text = "Touch Up 2 \n" + Random.Range(0,100);
				guitextInfo.text = "bTouch.GetTouchUpState2("+ buttonkey +")";
			}
		}
		
		if(isDoubleTouch)
		{
			if(bTouch.GetDoubleTouch(buttonkey))
			{
				guitext.text = "Double Touch \n" + Random.Range(0,100);
				guitextInfo.text = "bTouch.GetDoubleTouch("+ buttonkey +")";
			}
		}
	}
}
