using UnityEngine;

public class FPTHeadBob : MonoBehaviour {
	
	public bool headBobEnabled;
	public float headBobSpeed = 5.0f;
	public Vector2 headBobDistance;
	
	private Vector2 initialLocalPos;
	
	private Transform t;
	
	void Start ()
	{
		t = transform;
		initialLocalPos = t.localPosition;
	}
	
	void Update () 
	{
		if(headBobEnabled)
		{
			// n is joystick strength capped at 1; when it is 0 the camera goes back to
			// initialLocalPos.
			float n = Mathf.Min(1.0f, Mathf.Abs(FPTouchControllerValue.Joystick.y) + Mathf.Abs(FPTouchControllerValue.Joystick.x));//узнаем какая большая амплитуда у ходбоба. Нужно что бы если остановиза, то камера пришла в начальное положение.
			
			// The phase shift of PI/2 makes x a cosine, and y moves at twice the rate, tracing a
			// figure-eight.
			var x = initialLocalPos.x + headBobDistance.x * Mathf.Sin(Time.time * headBobSpeed + (Mathf.PI / 2));//высчитываем дистанцию сдвига по х(используем фичу синуса(от -1 до 1 двигать в зависимости от Time.time))
			// Blend by n, e.g. n = 0.5 puts the camera halfway between rest and full bob.
			x = initialLocalPos.x * (1.0f - n) + x * n;// Высчитываем насколько сильным будет наш ходбоб. Чем сильне двинаешь, тем сильне амлитуда ходбоба
			
			var y = initialLocalPos.y + headBobDistance.y * Mathf.Sin(Time.time * 2 * headBobSpeed);//по y так же.
			y = initialLocalPos.y * (1.0f - n) + y * n;
			
			t.localPosition = new Vector3((x), (y), t.localPosition.z);//присваеваем ходбоб
		}
	}
	
	
}
