/*
 * Destroys its GameObject after timeToDelete plus 0 to 1.1 seconds, which is 2 to 3.1 seconds by
 * default.
 */
using UnityEngine;

public class DeleteMe : MonoBehaviour
{
    public float timeToDelete = 2f;

    void Start ()
    {
        timeToDelete += Random.Range(0f, 1.1f);
        Destroy(gameObject, timeToDelete);
    }
}
