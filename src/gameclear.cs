using UnityEngine;
using UnityEngine.SceneManagement;

public class gameclear : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Goal loads once this object reaches z = -30 or lower.
        if(transform.position.z <= -30)
        {
            SceneManager.LoadScene("Goal");
        }
    }
}
