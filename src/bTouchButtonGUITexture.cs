using UnityEngine;

[AddComponentMenu("bTouch Manager/GUITexture Button")]
public class bTouchButtonGUITexture : MonoBehaviour 
{
	public string Key;

	public bool SimulateTouch;
	public bool ButtonColor;
	
	public bool PressedColorOnlyInState = true;
	public Color PressedColor = new Color(0.5f, 0.5f, 0.5f, 0.25f);
	public float DurationColor = 0.2f;
	
	private Color DefaultColor;
	private GUITexture guitexture;
	private bool isPressState;
	private bool PressingColor;
	
	/// <summary>
	/// -1 means no finger owns the button; the mouse path uses 1 as its own id.
	/// </summary>
	private int ID = -1;//ID тача
	
	void Start()
	{
		guitexture = (GUITexture)GetComponent("GUITexture");
		
		if(ButtonColor)
		{
			DefaultColor = guitexture.color;
		}
	}
	
	void Update()
	{
		if(ButtonColor)
		{
			AnimationColor();
		}
		
		if(SimulateTouch)
			InputMouse();
		else
			InputTouch();
	}
	
	void AnimationColor()
	{
		if(PressingColor)
		{
			// The lerp factor is deltaTime*100*DurationColor, so a larger DurationColor fades
			// faster; at 60 fps with 0.2 it is about 0.33 per frame.
			guitexture.color = Color.Lerp(guitexture.color, PressedColor, Time.deltaTime * 100* DurationColor);
		}
		else
		{
			// The check skips the lerp once the color has come back to default.
			if(guitexture.color != DefaultColor)
				guitexture.color = Color.Lerp(guitexture.color, DefaultColor, Time.deltaTime * 100* DurationColor);
		}
	}
	
	/// <summary>
	/// Reproduces InputTouch with the left mouse button.
	/// </summary>
	void InputMouse()//имитация тача для применения на компьютере
	{
		if(Input.GetMouseButtonDown(0) && guitexture.HitTest(Input.mousePosition))
		{
			ID = 1;
			PressingColor = true;
			
			isPressState = true;
		}
		
		if( Input.GetMouseButtonUp(0))
		{
			if(ID == 1)
			{
				if(guitexture.HitTest(Input.mousePosition))
				{
					if(isPressState)
					bTouch.SetTouchUpState(Key, true);
				
					bTouch.SetTouchUp(Key);
				}
				else
				{
					bTouch.SetTouchUp(Key);
				}
			}
			
			PressingColor = false;
			
			isPressState = false;
			
			ID = -1;
		}
		
		if(Input.GetMouseButton(0) && ID == 1)
		{
			if(guitexture.HitTest(Input.mousePosition))
			{
				if(isPressState)
				{
					bTouch.SetTouchState(Key);
				}
				bTouch.SetTouch(Key);
			}
			else
			{
				bTouch.SetTouch(Key);
				
				bTouch.SetTouchUpState(Key, false);
				isPressState = false;
				
				if(PressedColorOnlyInState)
				PressingColor = false;
			}	
		}
	}
	
	/// <summary>
	/// Only a touch that begins on the button takes ownership; a finger that slides onto it is
	/// ignored.
	/// </summary>
	void InputTouch()
	{
		int t =Input.touchCount;
		for(int i = 0; i < t; i++)
		{
			Touch touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began)//если начинается тап
			{
				if(guitexture.HitTest(touch.position))//и попадает на кнопку
				{
					ID = touch.fingerId;//присваиваем тачу ID.
					PressingColor = true;
					
					isPressState = true;
				}
			}
			
			// имитация бутона действия
			if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)//если тап передвигается или неподвижен
			{
				if(touch.fingerId == ID)//и ID тача == ID пальца
				{
					if(guitexture.HitTest(touch.position))//если попадает на кнопку
					{
						// isPressState stays true only while the finger has not left the button
						// since it went down.
						if(isPressState)
						{
							bTouch.SetTouchState(Key);
						}
						bTouch.SetTouch(Key);
					}
					else//если нет, то
					{
						// Leaving the button still reports a plain touch, but clears the state
						// flag so this press no longer counts as a state release.
						bTouch.SetTouch(Key);
						
						bTouch.SetTouchUpState(Key, false);
						isPressState = false;
						
						if(PressedColorOnlyInState)
						PressingColor = false;
					}	
				}
			}
			
			// The release is reported once even if the finger ends off the button; the state
			// release is set only when it ends on the button without having left it.
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)//если перестали касаться или отменили
			{//мой костыль, что бы кнопка возвращала true 1 кадр если во время нажатия убрали палец, который нажимал кнопку(последний палец)
				if(touch.fingerId == ID)//и ID тача == ID пальца
				{
					if(guitexture.HitTest(touch.position))//если попадает на кнопку
					{
						if(isPressState)
						bTouch.SetTouchUpState(Key, true);
						
						bTouch.SetTouchUp(Key);
					}
					else//если нет, то
					{
						bTouch.SetTouchUp(Key);
					}
					
					PressingColor = false;
					
					isPressState = false;
					
					
					// Resetting ID stops later Moved events from other fingers being taken for
					// this button.
					ID = -1;//обнуляем ID
				}
			}
		}	
	}
}
