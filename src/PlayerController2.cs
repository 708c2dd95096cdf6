using UnityEngine;

public class PlayerController2 : MonoBehaviour
{

    CharacterController controller;
    int Lane = 0;
    public float speedX;
    public float speedZ;
    public float acceleratorZ;


    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        PlayerMove();
        
    }

    private Vector3 moveDir = Vector3.zero;
    void PlayerMove()
    {
        if (Input.GetKeyDown("left") && Lane > -2) Lane--;
        if (Input.GetKeyDown("right") && Lane < 2) Lane++;

        // Lane doubles as the target x position; e.g. Lane 2 at x 0.5 gives 1.5 times speedX, so sideways
        // speed shrinks as the player nears it.
        moveDir.x = (Lane - transform.position.x) * speedX;
        if (controller.isGrounded) moveDir.y = 0;
        moveDir.y -= 9.8f * Time.deltaTime;
        // Forward speed ramps up by acceleratorZ per second and stays between 0 and speedZ.
        moveDir.z = Mathf.Clamp(moveDir.z + acceleratorZ * Time.deltaTime, 0, speedZ);
        controller.Move(moveDir * Time.deltaTime);
    }
}
