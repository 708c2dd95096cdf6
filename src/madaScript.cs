/*
 * Loads the scene named mada when this object collides with one tagged mada, logging every
 * collision first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class madaScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision collision) {
        Debug.Log("mada");
        if(collision.gameObject.tag == "mada") {
            SceneManager.LoadScene("mada");
        } 
    }
}
