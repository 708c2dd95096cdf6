/*
 * Moves the object toward negative z at ten units per second, whatever the frame rate.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    private float speed = 10.0f;

    void Start()
    {
        
    }

    void Update()
    {
        transform.position += new Vector3(0, 0, -speed * Time.deltaTime);
    }
}
