/*
 * Resets the object to a fixed 26-degree x-axis tilt every frame.
 */
using UnityEngine;

public class Camera : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        gameObject.transform.rotation = Quaternion.Euler(26,0,0);
    }
}
