using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Liquid panel of the syringe step. Liquid ids are 1 to 4 and become the creature's material:
/// 1 (HM_Liquid1) is always available, 2 to 4 (HM_Liquid2 to 4) are stacked items bought in the
/// shop, one used per creature.
/// </summary>
public class UI_Liquid_Selection : MonoBehaviour
{
    public Creature_Creator_System creatureCreator;
    public Text titleText;
    /// <summary>
    /// One button and one name per liquid, index 0 for liquid 1 up to index 3 for liquid 4.
    /// </summary>
    public Button[] liquidButtons;
    public Text[] liquidNameTexts;
    /// <summary>
    /// Stacked counts of liquids 2 to 4 only, index 0 for liquid 2.
    /// </summary>
    public Text[] liquidAmountTexts;

    private const int liquidsCount = 4;

    /// <summary>
    /// Creature_Creator_System activates the panel and then calls this.
    /// </summary>
    public void ShowStartSelectionPanel()
    {
        titleText.text = GameManager.GetStringFromLanguage("CHOOSE_LIQUID");

        for (int liquidId = 1; liquidId <= liquidsCount; liquidId++)
        {
            liquidNameTexts[liquidId - 1].text = GameManager.GetStringFromLanguage("HM_Liquid" + liquidId);

            bool isAvailable = true;
            if (liquidId > 1)
            {
                int amount = Items_ParseUtility.GetAmountOfItem("HM_Liquid" + liquidId);
                liquidAmountTexts[liquidId - 2].text = amount.ToString();
                isAvailable = amount > 0;
            }
            liquidButtons[liquidId - 1].interactable = isAvailable;
        }
    }

    /// <summary>
    /// Called by a liquid's button with its id (1 to 4); a stacked liquid without stock has its
    /// button not interactable.
    /// </summary>
    public void SelectLiquid(int liquidId)
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.Select_Liquid);

        if (liquidId > 1)
        {
            Items_ParseUtility.DeleteAccumulatedItem("HM_Liquid" + liquidId);
        }

        // Hides the panel through HideSelectionPanel once the liquid is set in the egg.
        creatureCreator.SetLiquidToCurrentEgg(liquidId);
    }

    public void HideSelectionPanel()
    {
        gameObject.SetActive(false);
    }
}
