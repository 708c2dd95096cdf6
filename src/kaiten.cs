/*
 * While keys are held, rotates the object about world axes: up/down about x, right/left about y,
 * a/s about z.
 */
using UnityEngine;

public class kaiten : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey("up"))
        {
            // Each step is a fixed 2 degrees per frame, so at 60 frames per second that is 120
            // degrees per second.
            transform.Rotate(2,0,0,Space.World);
        }
        if(Input.GetKey("down"))
        {
            transform.Rotate(-2,0,0,Space.World);
        }
        if(Input.GetKey("right"))
        {
            transform.Rotate(0,2,0,Space.World);
        }
        if(Input.GetKey("left"))
        {
            transform.Rotate(0,-2,0,Space.World);
        }
        if(Input.GetKey("a"))
        {
            transform.Rotate(0,0,-2,Space.World);
        }
        if(Input.GetKey("s"))
        {
            transform.Rotate(0,0,2,Space.World);
        }
    }
}
