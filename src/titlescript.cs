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
        // Only the press counts, so a Space still held from the scene before does not skip this one.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("Title");
        }
    }
}
