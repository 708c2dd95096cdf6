using UnityEngine;
using UnityEngine.SceneManagement;

public class titlescript : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, not only on the press.
        if (Input.GetKey(KeyCode.Space))
        {
            SceneManager.LoadScene("Title");
        }
    }
}
