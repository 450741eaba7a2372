/*
 * On start it resets all saved data through its own SaveManager; ExtraCoins hands the extra-coins
 * purchase to GameManager's save utility.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class Actions_IAP_2018 : MonoBehaviour
{
    SaveManager save = new SaveManager();

    // Use this for initialization
    void Start ()
    {
        save.ResetAll();
    }
	

    public void ExtraCoins()
    {
        GameManager.savePrefabsUtility.ExtraCoins_IAP();
    }
}
