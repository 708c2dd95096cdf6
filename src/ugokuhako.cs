using UnityEngine;

public class ugokuhako : MonoBehaviour
{
  private Vector3 targetpos;
  // Start is called before the first frame update
   void Start()
    {
     targetpos=transform.position;

    }

   void Update()
    {
      // x swings 5 units either side of the start position, with a period of 2π seconds.
      transform.position =new Vector3 (Mathf.Sin(Time.time)*5 + targetpos.x,targetpos.y,targetpos.z);
    }
}
