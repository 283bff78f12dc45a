/*
 * A pointer press on this element starts jetpack flight: it zeroes both the controller's and
 * Jump's gravity, clears vertical velocity and requests a jump. While flying, the player is moved
 * up 5 units per second each frame until the mouse button is released, which sets both gravities
 * to 5.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JetPack : MonoBehaviour , IPointerDownHandler
{
    private Jump jump;
    private bool flying = false;
    GameObject player;
	private Vector3 moveDirection = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        jump = GameObject.Find("FPTouchPlayer").GetComponent<Jump>();
        player = GameObject.Find("FPTouchPlayer"); 
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        player.GetComponent<FPTController>().gravity = 0;
        flying = true;
        jump.gravity = 0;
        jump.moveDirection.y = 0;
        jump.jump();
    }
    void Update()
    {
        if (flying == true)
        {
 
            Vector3 playerpos = player.transform.position;
            playerpos.y += 5 * Time.deltaTime;
            player.transform.position = playerpos;

            // Release is read from mouse button 0 rather than this element's pointer events, so
            // lifting anywhere ends flight.
            if (Input.GetMouseButtonUp(0))
            {
                player.GetComponent<FPTController>().gravity = 5f;
                flying = false;
                jump.gravity = 5;
            }
        }
    }
}
