using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Move helper shown by LevelUpdateManager after the level up to levels 1 and 2; the first finger
/// swipe hides it.
/// </summary>
public class MoveTutorial_Control : MonoBehaviour
{
    public Text tutorialText;

    private void OnEnable()
    {
        tutorialText.text = GameManager.GetStringFromLanguage("MOV_TUTO");
    }

    public void MoveBySlideControl()
    {
        gameObject.SetActive(false);
    }
}
