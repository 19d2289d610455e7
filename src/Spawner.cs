/*
 * Counts down and, when the timer runs out, spawns a random prefab at the top transform's x, at a
 * random height between top and down, with a random rotation. It then draws a new delay from the
 * current difficulty.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public List<GameObject> prefabs = new List<GameObject>();

    public Transform top;
    public Transform down;

    public float difficulty = 0;
    float nextSpawn = 2;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        nextSpawn -= Time.deltaTime;

        if (nextSpawn < 0)
        {
            Instantiate(
                prefabs[Random.Range(0, prefabs.Count)],
                new Vector3(top.position.x, Random.Range(top.position.y, down.position.y), 0),
                Quaternion.Euler(0, 0, Random.Range(0f, 360f))
                );

            nextSpawn = ScheduleSpawn();
        }
    }

    float ScheduleSpawn()
    {
        // The delay is in [0, 3) seconds at difficulty 0 and shrinks to [0, 0.7) at difficulty 1.
        return Random.Range(0, 3 - difficulty * 2.3f);
    }
}
