/*
 * Spawns the assigned prefab at a random point inside the configured box after a random delay
 * between minTime and maxTime seconds. Update adds frame time until the delay is reached, then
 * spawns, resets the timer and draws a new delay.
 */
using UnityEngine;

public class EnemyGenerator : MonoBehaviour
{
    public GameObject togePrefab;
    public float minTime = 2f;
    public float maxTime = 5f;
    public float xMinPosition;
    public float xMaxPosition;
    public float yMinPosition;
    public float yMaxPosition;
    public float zMinPosition = 10.0f;
    public float zMaxPosition = 20.0f;

    private float interval;
    private float time = 0.0f;

    // Start is called before the first frame update
    void Start()
    {
        interval = GetRandomTime();
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        if (time >= interval)
        {
            GameObject toge = Instantiate(togePrefab);
            toge.transform.position = GetRandomPosition();
            // Resetting to zero drops any overshoot, so each delay counts from the spawning frame.
            time = 0.0f;
            interval = GetRandomTime();
        }
    }

    float GetRandomTime()
    {
        return Random.Range(minTime, maxTime);
    }
    
    Vector3 GetRandomPosition()
    {
        float x = Random.Range(xMinPosition, xMaxPosition);
        float y = Random.Range(yMinPosition, yMaxPosition);
        float z = Random.Range(zMinPosition, zMaxPosition);

        return new Vector3(x, y, z);
    }
}
