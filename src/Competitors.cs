/*
 * On start, spawns competitor prefabs without rotation at random points inside a fixed area.
 */
using UnityEngine;

public class Competitors : MonoBehaviour
{
    [SerializeField] GameObject competitorPrefab;
    [SerializeField] Transform wallTransform;

    private void Start()
    {
        // Integer Random.Range excludes its maximum, so this gives 2 to 8 competitors.
        int count = Random.Range(2, 9);
        for(int i = 0; i < count; i++)
        {
            Vector3 randomPosition = new Vector3(Random.Range(-0.4f, 0.4f), 0.209f, Random.Range(2.95f, 3.2f));
            Instantiate(competitorPrefab, randomPosition, Quaternion.identity);
        }
    }
}
