/*
 * Moves a CharacterController between three lanes with left and right keys, applies gravity and
 * lets Space jump from the ground.
 */
using UnityEngine;

public class playercontroller3 : MonoBehaviour
{

    CharacterController controller;
    int Lane = 0;
    public float speedX;
    private Vector3 moveDir = Vector3.zero;
    

    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        PlayerMove();
        // Jump must follow PlayerMove, since it makes the one controller.Move call using the x and
        // y set there.
        Jump();
    }
    void PlayerMove()
    {
        // Steps of three within these bounds keep Lane at -3, 0 or 3.
        if (Input.GetKeyDown("left") && Lane > -3) Lane -= 3;
        if (Input.GetKeyDown("right") && Lane < 3) Lane += 3;
        moveDir.x = (Lane - transform.position.x) * speedX;
        if (controller.isGrounded) moveDir.y = 0;
        moveDir.y -= 9.8f * Time.deltaTime;
    }
    void Jump()
    {
        if (controller.isGrounded && Input.GetKeyDown(KeyCode.Space))
        {
            moveDir.y = 25f;
        }

        // This adds to the 9.8 already taken in PlayerMove, so vertical speed drops by 59.8 per
        // second.
        moveDir.y -= 50f * Time.deltaTime;

        controller.Move(moveDir * Time.deltaTime);
    }

}
