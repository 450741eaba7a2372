using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Weapon tutorial canvas: LevelUpdateManager opens it on the first grab of a hand weapon and
/// reports each use; the third use saves the ability, so the tutorial does not come back.
/// </summary>
public class Tutorial_Control : MonoBehaviour
{
    public Text tutorialText;

    private int weaponTapsCount = 0;
    private const int tapsToLearn = 3;

    private void OnEnable()
    {
        weaponTapsCount = 0;
        tutorialText.text = GameManager.GetStringFromLanguage("WEP_TUTO");
    }

    public void WeaponTapUsed()
    {
        weaponTapsCount++;

        // Only the third use counts; later uses no longer arrive once the ability is saved.
        if (weaponTapsCount == tapsToLearn)
        {
            tutorialText.text = GameManager.GetStringFromLanguage("WEP_TUTO_DONE");
            GameManager.SetUseWeaponAbility(true);

            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(WaitAndCloseTutorial());
            }
        }
    }

    IEnumerator WaitAndCloseTutorial()
    {
        // Leaves the done text on screen for a moment before the canvas closes.
        yield return new WaitForSeconds(2f);
        gameObject.SetActive(false);
    }
}
