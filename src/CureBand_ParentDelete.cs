/*
 * Destroys its own GameObject, either at once or 5 seconds after the call.
 */
using UnityEngine;

public class CureBand_ParentDelete : MonoBehaviour
{

    public void Delete()
    {
        Destroy(gameObject);
    }

    public void DeleteInTimeAfterDrop()
    {
        Destroy(gameObject, 5f);
    }
}
