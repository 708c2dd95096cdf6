/*
 * Bobs the object vertically on a one-second cycle, moving it up by speed each frame for half a
 * second, then down.
 */
using UnityEngine;

public class updown : MonoBehaviour
{
    private float time;
    private float speed = 0.5f;


    void Start()
    {

    }

    
    void Update()
    {
        time += Time.deltaTime;

        if (time > 0 && time < 0.5f)
        {
            transform.position += new Vector3(0, speed, 0);
        }

        if (time > 0.5f && time < 1)
        {
            transform.position += new Vector3(0, -speed, 0);
        }

        if (time > 1)
        {
            time = 0;
        }
        
    }
}
