using UnityEngine;

public class Rotator : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // These are degrees per second per axis, e.g. 45 degrees about z each second.
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}
