/*
 * Loads the scene named sukoshi when this object collides with one tagged sukoshi; every collision
 * first logs the text mada.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sukoshiScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnCollisionEnter(Collision collision) {
        Debug.Log("mada");
        if(collision.gameObject.tag == "sukoshi") {
            SceneManager.LoadScene("sukoshi");
        } 
    }
}
