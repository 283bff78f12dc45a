using UnityEngine;

public class bTouchAxis : MonoBehaviour 
{
	[System.Serializable]
	public class AxesClass
	{
		public string KeyAxis;
		public string KeyPositive;
		public string KeyNegative;
	}
	
	public AxesClass[] Axes;//просто класс содержит ссылки на кнопки точно так же как в axes, но только 2 кнопки.
	
	/// <summary>
	/// Registers each negative/positive key pair with bTouch under its axis name once at startup.
	/// </summary>
	void Start()
	{
		for(int i = 0; i < Axes.Length; i++)
		{//обновляем axes при старте
			bTouch.SetAxis(Axes[i].KeyNegative, Axes[i].KeyPositive, Axes[i].KeyAxis);
		}
	}
}
