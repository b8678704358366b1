/*
 * Spawns a randomly chosen enemy prefab at scenarios[2] every spawnTime seconds, starting after
 * spawnDelay. It also keeps a pool of 0 to range-1 for drawing numbers without repeats.
 */
using UnityEngine;
using System.Collections.Generic;


public class testka : MonoBehaviour {

    public Transform[] scenarios;
    public GameObject[] enemies;
    public float spawnTime = 5f;
    public float spawnDelay = 3f;

    [SerializeField]
    private int range = 20;
    private List<int> list = new List<int>();

	void Start () 
    {
        InvokeRepeating("Spawn", spawnDelay, spawnTime);
        FillList();
    }

    void FillList()
    {
        for (int i = 0; i < range; i++)
        {
            list.Add(i);   
        }
    }

    /// <summary>
    /// Removes and returns a random pool entry. With range 20, the first 20 calls return each of 0
    /// to 19 once, and any later call returns -1.
    /// </summary>
    int GetNonRepeatRandom()
    {
        if (list.Count == 0)
            return -1;

        int index = Random.Range(0, list.Count);
        int num = list[index];
        list.RemoveAt(index);
        return num;
    }

    void Spawn()
    {
        int enemyIndex = Random.Range(0, enemies.Length);
        Instantiate(enemies[enemyIndex], scenarios[2].position, Quaternion.identity);
    }
}
