/*
 * Reveals the blue or gold trophy object by activating it; nothing here hides them again.
 */
using UnityEngine;

public class Trophy_Manager : MonoBehaviour
{
    public GameObject blueTrophy;
    public GameObject goldTrophy;

	void Start ()
    {
		
	}

    public void ShowBlueTrophy()
    {
        blueTrophy.SetActive(true);
    }

    public void ShowGoldTrophy()
    {
        goldTrophy.SetActive(true);
    }
}
