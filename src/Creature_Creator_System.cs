/*
 * Runs the creature-creation bench as a step machine: FindEgg, FindHammer, FindSyringe, Cureband,
 * then WarmUp. SetupNewTool receives a dropped tool and acts only when it matches the current
 * step. The hammer and syringe start a close-up "mecaim" session that switches the camera and
 * disables touch input. Update then polls the egg and drains a 100-unit timer; when the timer runs
 * out it restores the normal view and advances the step if the egg passed its check. When a liquid
 * can be chosen, the syringe first opens an untimed selection that SetLiquidToCurrentEgg turns
 * into the timed session, while a repeating coroutine highlights the tool the tutorial expects
 * next.
 */
using UnityEngine;
using System.Collections;

public class Creature_Creator_System : MonoBehaviour {
    public GameObject liquidPanel;

    /// <summary>
    /// Declared in the order the creation runs; SetupNewTool and Update move between them.
    /// </summary>
    public enum ProcessSteps {
        FindEgg,
        FindHammer,
        FindSyringe,
        Cureband,
        WarmUp
    }

    [SerializeField]
    private ProcessSteps currentProcessStep;

    public ProcessSteps CurrentProcessStep {
        get {
            return currentProcessStep;
        }

        set {
            currentProcessStep = value;
        }
    }

    /// <summary>
    /// Stays -1 until a liquid is picked, and is passed to the warm-up system at the cureband step.
    /// </summary>
    private int currentLiquidIdForCreation = -1;
    /// <summary>
    /// Acts only while an egg sits on the base and accepts liquid. It hides the panel and starts
    /// the timed session, which ends the untimed selection state that SetupNewTool set.
    /// </summary>
    public void SetLiquidToCurrentEgg(int n_id) {
        if (currentEggInBase != null) {
            if (currentEggInBase.GetComponent<Interactable_Egg>().CanSetLiquid()) {
                currentLiquidIdForCreation = n_id;
                currentEggInBase.GetComponent<Interactable_Egg>().SetLiquid();
                liquidPanel.GetComponent<UI_Liquid_Selection>().HideSelectionPanel();
                StartToolMecaimSystem(true);
            }
        }
    }

    public bool InSyringeMode() {
        return CurrentProcessStep == ProcessSteps.FindSyringe ? true : false;
    }

    private GameObject eggBowl;

    /// <summary>
    /// Timer scale runs from 100 at session start to 0 at the end; Update divides by 100 to get the
    /// bar fraction.
    /// </summary>
    private float timerCounter = 100;

    public GameObject eggBase;
    public GameObject hammer;
    public GameObject syringe;
    public GameObject cureband;

    public GameObject currentEggPosition;
    public GameObject warmUpSystem;

    /// <summary>
    /// inSelection is true while the liquid panel waits for a choice. It keeps the session from
    /// ending and blocks tool taps.
    /// </summary>
    bool inSelection = false;
    public bool isTutorial = false;
    bool inMecaim = false;
    /// <summary>
    /// doneMecaim latches when the egg reports the current tool's goal met. It is reset only in
    /// SetupNewTool.
    /// </summary>
    bool doneMecaim = false;

    public GameObject mainFocus;
    public GameObject timeCanvas;

    private GameObject currentToolInMecaim;
    private GameObject currentEggInBase;

    void Update() {
        if (inMecaim) {

            // If the egg object is destroyed mid-session, the session is dropped and the process
            // restarts from FindEgg.
            if (currentEggInBase == null) {
                inMecaim = false;
                timerCounter = 0;
                CurrentProcessStep = ProcessSteps.FindEgg;
            }


            if (currentEggInBase != null) {
                switch (CurrentProcessStep) {
                    case ProcessSteps.FindHammer:
                        // Polled every frame; once true, doneMecaim stays true for the rest of the
                        // session.
                        if (currentEggInBase.GetComponent<Interactable_Egg>().CheckEggHoles()) {
                            doneMecaim = true;
                        }
                        break;
                    case ProcessSteps.FindSyringe:
                        if (currentEggInBase.GetComponent<Interactable_Egg>().CheckLiquid()) {
                            doneMecaim = true;
                        }
                        break;
                }
            }

            if (timerCounter > 0) {
                // Drain is 10 units per second, so a full bar lasts 10 s. After success it is 40
                // per second: 60 units left then take 1.5 s. Without success, the help tip appears
                // once the bar is under half, after about 5 s.
                int restMotor = 10;
                if (doneMecaim) {
                    restMotor *= 4;
                } else {
                    //Si  el mostrador de barra esta a la mitad
                    if (timerCounter < 50) {
                        timeCanvas.GetComponent<Canvas_Timer>().ShowHelpText(InSyringeMode() ? Canvas_Timer.HelpTips.SyringeHelp : Canvas_Timer.HelpTips.HammerHelp);
                    }
                }
                timerCounter -= restMotor * Time.deltaTime;

                timeCanvas.GetComponent<Canvas_Timer>().SetBarWidth(timerCounter / 100);

            } else if (!inSelection) {
                //endsystem
                inMecaim = false;
                timerCounter = 0;
                RestoreNormalGameSystem();

                // With no success the step is unchanged. After the hammer, holes advance to
                // FindSyringe, a dead egg sends it back to FindEgg, and otherwise the hammer step
                // repeats.
                if (doneMecaim && currentEggInBase != null) {
                    switch (CurrentProcessStep) {
                        case ProcessSteps.FindHammer:
                            if (currentEggInBase.GetComponent<Interactable_Egg>().CheckEggHoles()) {
                                CurrentProcessStep = ProcessSteps.FindSyringe;
                            } else {
                                if (!currentEggInBase.GetComponent<Interactable_Egg>().IsAlive) {
                                    CurrentProcessStep = ProcessSteps.FindEgg;
                                }
                            }
                            break;
                        case ProcessSteps.FindSyringe:
                            if (currentEggInBase.GetComponent<Interactable_Egg>().CheckLiquid()) {
                                CurrentProcessStep = ProcessSteps.Cureband;
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Needs currentToolInMecaim, which SetupNewTool sets for the hammer and syringe before any
    /// session starts. It unparents and releases the tool, re-enables touch and returns the camera
    /// to the main view.
    /// </summary>
    private void RestoreNormalGameSystem() {
        StartCoroutine(WaitAndHideTimerCanvas());
        currentToolInMecaim.transform.SetParent(null);
        currentToolInMecaim.GetComponent<Interactable_Tool>().CancelUseMode();
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = true;
        Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Main);
    }


    /// <summary>
    /// Sistema enmascarado para ocultar el timer canvas
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitAndHideTimerCanvas() {
        timeCanvas.GetComponent<Canvas_Timer>().ShowAndHideSystem(false);
        yield return new WaitForSeconds(0.5f);
        timeCanvas.SetActive(false);
    }

    public Transform tutorialEggPosition;

    public void StartBaseEggSystem() {
        // Each call starts its own self-restarting chain, which repeats every half second plus a
        // frame.
        StartCoroutine(TutorialLoop());
    }

    IEnumerator TutorialLoop() {
        // Level 0 always forces the tutorial on.
        if (GameManager.GetCurrentLevel() == 0 && !isTutorial) {
            isTutorial = true;
        }

        yield return null;
        if (isTutorial && !inMecaim && !inSelection) {
            // While the player drags an object, mainFocus is shown instead of the step highlight.
            if (!GameObject.FindWithTag("GameController").GetComponent<TouchInput>().IsMovingAnObject()) {
                IlluminateCurrentStep();
                mainFocus.SetActive(false);
            } else {
                mainFocus.SetActive(true);
            }
        }

        yield return new WaitForSeconds(0.5f);
        StartCoroutine(TutorialLoop());
    }

    public GameObject tutorial_VisualHelp;

    public void UseCurrentToolTrigger() {
        // Taps reach the tool only during a timed session, not while a liquid is being selected.
        if (inMecaim && !inSelection) {
            currentToolInMecaim.GetComponent<Interactable_Tool>().SpecialToolUseTrigger();
        }
    }


    public void SetupNewTool(Interactable_Tool.ToolTypes toolClass, GameObject currentTool) {
        Debug.Log("ALGO LLEGO AL SETUP");
        // Reset on every call, including drops that match no step and are ignored.
        doneMecaim = false;
        switch (toolClass) {
            case Interactable_Tool.ToolTypes.Egg:
                if (CurrentProcessStep == ProcessSteps.FindEgg) {
                    // The egg becomes the target of every later tool. It is parented to eggBase
                    // and given currentEggPosition's local pose.
                    currentEggInBase = currentTool;
                    currentTool.transform.SetParent(eggBase.transform);
                    currentTool.transform.localPosition = currentEggPosition.transform.localPosition;
                    currentTool.transform.localRotation = currentEggPosition.transform.localRotation;
                    currentTool.GetComponent<Interactable_Tool>().SetInUseMode(currentEggInBase);
                    CurrentProcessStep = ProcessSteps.FindHammer;
                    mainFocus.SetActive(false);
                }
                break;
            case Interactable_Tool.ToolTypes.Hammer:
                if (CurrentProcessStep == ProcessSteps.FindHammer) {
                    currentToolInMecaim = currentTool;
                    currentTool.transform.SetParent(transform);
                    currentTool.GetComponent<Interactable_Tool>().SetInUseMode(currentEggInBase);

                    StartToolMecaimSystem(true);

                    mainFocus.SetActive(false);
                }
                break;
            case Interactable_Tool.ToolTypes.Syringe:
                if (CurrentProcessStep == ProcessSteps.FindSyringe) {
                    currentToolInMecaim = currentTool; currentTool.transform.SetParent(transform);
                    currentTool.GetComponent<Interactable_Tool>().SetInUseMode(currentEggInBase);
                    
                    // An egg that accepts liquid first gets the untimed selection panel; otherwise
                    // the timed syringe session starts at once.
                    if (currentEggInBase.GetComponent<Interactable_Egg>().CanSetLiquid())
                    {
                        liquidPanel.SetActive(true);
                        liquidPanel.GetComponent<UI_Liquid_Selection>().ShowStartSelectionPanel();
                        StartToolMecaimSystem(false);
                    }
                    else
                    {
                        StartToolMecaimSystem(true);
                    }


                    mainFocus.SetActive(false);
                }
                break;
            case Interactable_Tool.ToolTypes.Cureband:
                if (CurrentProcessStep == ProcessSteps.Cureband) {
                    currentTool.transform.parent.GetComponent<CureBand_ParentDelete>().Delete();
                    // Warms up for a count of 10 using the egg and the chosen liquid id, which is
                    // -1 if none was picked. WarmUp has no handling here, so nothing further
                    // happens until StartCreatureCreation resets the step.
                    warmUpSystem.GetComponent<Creature_WarmUp_System>().StartCounter(10, currentEggInBase, currentLiquidIdForCreation);
                    CurrentProcessStep = ProcessSteps.WarmUp;
                    mainFocus.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Inicia el sistema enmascarado de inicio de proceso de creacion.
    /// </summary>
    /// <param name="haveTimer"></param>
    private void StartToolMecaimSystem(bool haveTimer) {
        tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().ShowSystem(false);
        if (haveTimer)
        {
            inSelection = false;
            timerCounter = 100;
            timeCanvas.SetActive(true);
            timeCanvas.GetComponent<Canvas_Timer>().ShowAndHideSystem(true);
        }
        else
        {
            inSelection = true;
        }
        inMecaim = true;
        Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.CloseUp);
        GameObject.FindWithTag("GameController").GetComponent<TouchInput>().CanTouchObjects = false;
    }

    /// <summary>
    /// Sistema de creacion de huevo.
    /// </summary>
    public void StartCreatureCreation() {
        // Restarts the sequence at FindEgg and turns tutorial highlighting off.
        CurrentProcessStep = ProcessSteps.FindEgg;
        tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().ShowSystem(false);
        isTutorial = false;
    }

    /// <summary>
    /// Ilumina el objeto que corresponde en su flujo del sistema de creacion.
    /// </summary>
    private void IlluminateCurrentStep() {
        tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().ShowSystem(true);
        switch (CurrentProcessStep) {
            case ProcessSteps.FindEgg:
                if (eggBowl != null) {
                    if (!eggBowl.GetComponent<Interactable_Tool>().GetFocusMode() && !eggBowl.GetComponent<Interactable_Tool>().OnMove) {
                        eggBowl.GetComponent<Interactable_Tool>().SetFocusMode(true);
                    }
                } else {
                    tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().SetNewText(GameManager.GetStringFromLanguage("STEP01"));
                    eggBowl = Instantiate((GameObject)Resources.Load("Prefabs/Eggs/" + "HM_Egg1"), tutorialEggPosition.position, tutorialEggPosition.rotation);
                }
                break;
            case ProcessSteps.FindHammer:
                if (!hammer.GetComponent<Interactable_Tool>().GetFocusMode() && !hammer.GetComponent<Interactable_Tool>().OnMove) {
                    tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().SetNewText(GameManager.GetStringFromLanguage("STEP02"));
                    hammer.GetComponent<Interactable_Tool>().SetFocusMode(true);
                }
                break;
            case ProcessSteps.FindSyringe:
                if (!syringe.GetComponent<Interactable_Tool>().GetFocusMode() && !syringe.GetComponent<Interactable_Tool>().OnMove) {
                    tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().SetNewText(GameManager.GetStringFromLanguage("STEP03"));
                    syringe.GetComponent<Interactable_Tool>().SetFocusMode(true);
                }
                break;
            case ProcessSteps.Cureband:
                if (!cureband.GetComponent<Interactable_Tool>().GetFocusMode() && !cureband.GetComponent<Interactable_Tool>().OnMove) {
                    tutorial_VisualHelp.GetComponent<Tutorial_VisualHelp>().SetNewText(GameManager.GetStringFromLanguage("STEP04"));
                    cureband.GetComponent<Interactable_Tool>().SetFocusMode(true);
                }
                break;
        }
    }
}
