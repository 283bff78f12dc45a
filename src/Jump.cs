/*
 * Moves a CharacterController vertically: jump() arms a jump only when grounded or when jumpSpeed
 * is exactly 25, and Update launches it, applies gravity and moves the controller each frame.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{

    bool jump_pressed;
    bool move_forward;
    public bool jumping;
    public int jumpspeed;
    public float jumpSpeed = 14f;
    public float gravity = 15f;
    public Vector3 moveDirection = Vector3.zero;

    

    public void jump()
    {
        if(GetComponent<CharacterController>().isGrounded || jumpSpeed == 25f){
            jump_pressed = true;
            jumping = true;
        }
    }

    void Update()
    {
        // A jumpSpeed of exactly 25 launches even in mid-air; changing it to 24.9 lets that happen
        // only once, so a value of 25 gives one 24.9 units-per-second launch.
        if ((GetComponent<CharacterController>().isGrounded && jump_pressed) || jumpSpeed == 25f)
        {
            if (jumpSpeed == 25f)
            {
                jumpSpeed = 24.9f;
            }
            moveDirection.y = jumpSpeed;
            jump_pressed = false;
        }

        // Gravity is subtracted every frame, even when grounded, and the landing block below
        // clears it again.
        moveDirection.y -= gravity * Time.deltaTime;
        GetComponent<CharacterController>().Move(moveDirection * Time.deltaTime);

        if (GetComponent<CharacterController>().isGrounded && !jump_pressed)
        {
            jumping = false;
            moveDirection.y = 0;
            // On landing, speed and gravity reset to 8 and 15, and the controller's gravity to 20.
            // This overrides the field defaults and whatever JetPack set.
            jumpSpeed = 8;
            gravity = 15;
            GetComponent<FPTController>().gravity = 20;
        }
    }

}
