/*
 * Drives a CharacterController vertically: pressing Space while grounded launches it upward, and
 * constant gravity pulls it down each frame.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{
    private CharacterController controller;
    private Vector3 moveDirection;

    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    void Update()
    {
        // 接地判定
        if (controller.isGrounded)
        {
            moveDirection.y = 0;
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // With gravity at 50, a launch speed of 40 peaks after about 0.8 seconds, roughly
                // 16 units up.
                moveDirection.y = 40.0f;
            }
        }

        // 重力
        moveDirection.y -= 50.0f * Time.deltaTime;


        controller.Move(moveDirection * Time.deltaTime);
        Debug.Log(moveDirection);
    }
}
