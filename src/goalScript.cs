/*
 * Moves the object toward negative z at five units per second, whatever the frame rate.
 */
using UnityEngine;

public class goalScript : MonoBehaviour
{
    private float speed = 5.0f;

    void Start()
    {
        
    }

    void Update()
    {
        transform.position += new Vector3(0, 0, -speed * Time.deltaTime);
    }
}
