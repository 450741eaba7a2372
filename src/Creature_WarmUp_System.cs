/*
 * Counts down a hatching timer for an egg placed on the base, then hatches it. StartCounter stores
 * the egg, the material id and the seconds, and Update lowers the time each frame and shows it as
 * "00:SS". When the time falls to 1 second or less, CreateNewHomun notifies the creator, destroys
 * the egg, spawns the creature for the egg type and awards coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class Creature_WarmUp_System : MonoBehaviour
{
    public GameObject countertext;
    public Transform creatureStartpos;
    public GameObject[] creaturesPrefabs;

    float currentTime;
    bool activeCreature;

    GameObject currentEggInBase;
    /// <summary>
    /// -1 until StartCounter sets it; it is used as the 1-based material index.
    /// </summary>
    int currentIdForCreation = -1;

    public Creature_Creator_System creatureCreator;

    public void StartCounter(int time, GameObject egg, int newId)
    {
        currentIdForCreation = newId;

        activeCreature = true;
        currentEggInBase = egg;
        currentTime = time;
        countertext.SetActive(true);
    }

    void Update()
    {
        // ToString("00") rounds, so 9.6 seconds shows as 10; the text changes, and Pop plays, only
        // when the rounded second changes.
        string textString = "00:" + currentTime.ToString("00");

        // Hatching happens at 1 second rather than 0. currentTime is then held at 0, and
        // activeCreature makes one egg hatch only once.
        if (currentTime > 1)
        {
            currentTime -= Time.deltaTime;
        }
        else
        {
            if (activeCreature)
            {
                CreateNewHomun();
            }
            currentTime = 0;
        }

        if (countertext.activeInHierarchy && countertext.GetComponent<Text>().text != textString)
        {
            countertext.GetComponent<Animator>().SetTrigger("Pop");
            countertext.GetComponent<Text>().text = textString;
        }
    }

    void CreateNewHomun()
    {
        creatureCreator.StartCreatureCreation();

        activeCreature = false;
        countertext.SetActive(false);
        currentEggInBase.GetComponent<Interactable_Egg>().EggDestroySystem();
        Debug.Log("Nuevo HM creado!");

        GameObject newCreature = null;

        switch (currentEggInBase.GetComponent<Interactable_Egg>().eggClass)
        {
            // Egg 1 uses prefab 0 and pays 2 coins, eggs 2 to 4 pay 4 and egg 5 pays 5, so
            // creaturesPrefabs needs five entries.
            case Interactable_Egg.EggTypes.HM_Egg1:
                newCreature = Instantiate(creaturesPrefabs[0], creatureStartpos.position, creatureStartpos.rotation);
                GameManager.AddCoins(2);
                break;
            case Interactable_Egg.EggTypes.HM_Egg2:
                newCreature = Instantiate(creaturesPrefabs[1], creatureStartpos.position, creatureStartpos.rotation);
                GameManager.AddCoins(4);
                break;
            case Interactable_Egg.EggTypes.HM_Egg3:
                newCreature = Instantiate(creaturesPrefabs[2], creatureStartpos.position, creatureStartpos.rotation);
                GameManager.AddCoins(4);
                break;
            case Interactable_Egg.EggTypes.HM_Egg4:
                newCreature = Instantiate(creaturesPrefabs[3], creatureStartpos.position, creatureStartpos.rotation);
                GameManager.AddCoins(4);
                break;
            case Interactable_Egg.EggTypes.HM_Egg5:
                newCreature = Instantiate(creaturesPrefabs[4], creatureStartpos.position, creatureStartpos.rotation);
                GameManager.AddCoins(5);
                break;
        }

        newCreature.GetComponent<Creature>().SetMaterialByIndex(currentIdForCreation);

        GameManager.AddCreatureInLocalGame();
        GameManager.AddNewCreatureToList();

        // Offers the ad button at every third creature, for example counts 3, 6 and 9, unless
        // AddFreeValue is 1.
        if (GameManager.GetCreaturesCount() % 3 == 0 && GameManager.AddFreeValue != 1)
        {
            GameObject.FindWithTag("GameController").GetComponent<AdScript>().ShowIntersitialAdButton();
        }
    }
}
