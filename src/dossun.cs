/*
 * Spawns the Enemy prefab at random positions each time the timer runs out, then restarts the
 * timer from its starting value until count spawns are used.
 */
using UnityEngine;

public class dossun : MonoBehaviour
{
    public GameObject Enemy;

    [SerializeField] float timer;
    float startTimer;
    public int count = 10;

    void Start()
    {
        startTimer = timer;
    }
    
    void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0 && count >= 1)
        {
            // Integer Random.Range excludes its upper bound, so x is 25 to 49 and z is -10 to 20.
            Instantiate(Enemy, new Vector3(Random.Range(25, 50), 0, Random.Range(-10, 21)), Quaternion.identity);
                count--;
            timer = startTimer;
            Debug.Log(Random.Range(0, -40));
        }

    }
}
