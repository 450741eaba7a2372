/*
 * Checks every frame whether all tasks of the next level are met and, if so, runs a pop-up
 * coroutine. The coroutine makes the checklist glow, shows the level-up canvas and advances
 * GameManager's level. isOnLevelUp blocks re-triggering until one second after each level-up. The
 * rest forwards tutorial inputs to their controls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelUpdateManager : MonoBehaviour
{
    //Sistema de progreso
    bool isOnLevelUp = false;

    public GameObject levelUpCanvas;

    // Update is called once per frame
    void Update()
    {
        if (!isOnLevelUp)
        {
            int currentLevel = GameManager.GetCurrentLevel();
            // GetLevelStatus reads allRequirements[level-1], so the bound stops at the last table
            // entry. At level 11 it checks level 12; at level 12 no check runs.
            if (currentLevel < ProgressCheckUtility.allRequirements.Length && GameManager.progressUtility.GetLevelStatus(currentLevel + 1))
            {
                isOnLevelUp = true;
                //popUp notification...
                StartCoroutine(NewLevelPopUpSystem());
            }
        }

    }

    /// <summary>
    /// POPUP DEL NUEVO NIVEL ACTIVADO
    /// </summary>
    /// <returns></returns>
    IEnumerator NewLevelPopUpSystem()
    {        
        yield return null;
        print("Siguiente nivel...");
        checklistScript.SetGlowChecklistStatus();
        GameManager.SetMisionNotification(true);
        levelUpCanvas.SetActive(true);
        // The canvas receives the new level number before GameManager's level is raised.
        levelUpCanvas.GetComponent<LevelUp_Canvas>().SetNewValues(GameManager.GetCurrentLevel() + 1);
        GameManager.SetCurrentLevel(GameManager.GetCurrentLevel() + 1);

        // After the increment this means the new level is 1 or 2.
        if (GameManager.GetCurrentLevel() <= 2) {
            moveHelperTuto.SetActive(true);
        }

        yield return new WaitForSeconds(1);
        // The level is already raised, so the next check in Update targets the following level.
        isOnLevelUp = false;
    }




    //TUTORIAL SYSTEM
    public GameObject tutorialCanvas;
    public Tutorial_Control tutorialControl;

    /// <summary>
    /// Inicia el tutorial de funcionamiento de armas
    /// </summary>
    public void SetCanvasTutorialInFirstWeaponUse() {
        if (tutorialCanvas != null)
            tutorialCanvas.SetActive(true);
    }

    /// <summary>
    /// Agrega una tap a la cuenta tutorial
    /// </summary>
    public void AddTapToCounterInTutorial() {
        tutorialControl.WeaponTapUsed();
    }




    public Checklist_Manager checklistScript;







    public GameObject moveHelperTuto;

    public void SendSlideToTutorialControl() {
        // Slides are forwarded only while the move helper is active.
        if (moveHelperTuto.activeInHierarchy)
            moveHelperTuto.GetComponent<MoveTutorial_Control>().MoveBySlideControl();
    }
}
