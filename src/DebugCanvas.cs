/*
 * Spawns a debug text line under the container; the line's Homun_DebugLine then fades and removes
 * itself.
 */
using UnityEngine;

public class DebugCanvas : MonoBehaviour
{
    public Transform container;
    public GameObject textPrefab;

    public void CreateNewDebugtext(string text)
    {
        GameObject newText = Instantiate(textPrefab, Vector3.zero, Quaternion.identity,container);
        newText.GetComponent<Homun_DebugLine>().SetTextValues(text);
        // Places the line at the container's origin, unrotated.
        newText.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        newText.GetComponent<RectTransform>().localRotation = Quaternion.identity;
    }
}
