using UnityEngine;
using UnityEngine.SceneManagement;

public class ReStartScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // R reloads Main on every frame that it stays held.
        if (Input.GetKey(KeyCode.R))
        {
            SceneManager.LoadScene("Main");
        }
    }
}
