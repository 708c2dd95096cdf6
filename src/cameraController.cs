/*
 * Each frame sets the object's world rotation to the Euler angles in rotation.
 */
using UnityEngine;

public class cameraController : MonoBehaviour
{
  public Vector3 rotation;

void Start()
{
   
}

void Update()
{
   transform.eulerAngles=rotation;
}
}
