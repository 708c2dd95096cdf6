/*
 * On collision, loads a scene chosen by the other object's tag: Enemy loads GameOver, while mada
 * and sukoshi load scenes of the same name; other tags do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// ゲームオーバー時処理
public class gameoverer : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision) {
        string tag = collision.gameObject.tag;
        if (tag == "Enemy") {
            SceneManager.LoadScene("GameOver");
        } else if (tag == "mada") {
            SceneManager.LoadScene("mada");
        } else if (tag == "sukoshi") {
            SceneManager.LoadScene("sukoshi");
        }
    }
}
