using UnityEngine;

/// <summary>
/// Marker that TouchInput puts on the floor under a held object; heightLine rises from the marker
/// to the height the object is held at.
/// </summary>
public class MoveHud_System : MonoBehaviour
{
    public Transform heightLine;

    /// <summary>
    /// contactPos is the point on the floor, before the object is lifted; height is how far above
    /// it the object is held (0 at the grab).
    /// </summary>
    public void MoveByContactPoint(Vector3 contactPos, float height)
    {
        transform.position = contactPos;
        heightLine.localScale = new Vector3(1f, height, 1f);
    }

    public void DeleteHud()
    {
        Destroy(gameObject);
    }
}
