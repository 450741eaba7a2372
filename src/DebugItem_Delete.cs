using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Removes its object three seconds after it starts.
/// </summary>
public class DebugItem_Delete : MonoBehaviour
{
	// Use this for initialization
	void Start () {
        Destroy(gameObject, 3f);
	}
}
