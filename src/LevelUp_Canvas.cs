using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level up popup; LevelUpdateManager activates it and passes the new level, which also grants that
/// level's rewards.
/// </summary>
public class LevelUp_Canvas : MonoBehaviour
{
    public Text titleText;
    public Text messageText;
    public Text levelText;
    public Text rewardsText;

    private int lastRewardedLevel = 0;

    /// <summary>
    /// newLevel is 1-based (1 to 12). The rewards are granted only once for the same level, even if
    /// the popup is set again with it.
    /// </summary>
    public void SetNewValues(int newLevel)
    {
        titleText.text = GameManager.GetStringFromLanguage("LEVELUP_TITLE");
        messageText.text = GameManager.GetStringFromLanguage("LEVELUP_MSJ");
        levelText.text = newLevel.ToString();

        // One line per REWARD{level}_{n} text of the level.
        rewardsText.text = string.Join("\n", GameManager.progressUtility.GetRewardsForLevel(newLevel));

        if (newLevel != lastRewardedLevel)
        {
            lastRewardedLevel = newLevel;
            GameManager.progressUtility.SetRewardsByLevel(newLevel);
        }
    }

    public void CloseMethod()
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.CloseSound);
        gameObject.SetActive(false);
    }
}
