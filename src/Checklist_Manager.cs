/*
 * Drives the mission checklist panel through its Animator. At start it makes the button glow if
 * GameManager reports a pending mission notification. Opening clears that flag, plays Show and
 * rebuilds the rows for the level after the current one: old rows are destroyed, then one
 * Checklist_Item prefab is created per row of ProgressCheckUtility's requirement matrix. The
 * DEBUG_ methods bump GameManager counters and log item totals.
 */
using UnityEngine;

public class Checklist_Manager : MonoBehaviour
{
    [Header("Options")]
    public Transform listContainer;
    bool isOpened = false;

    public Animator checkListAnimator;

    private void Start() {
        if (GameManager.GetMisionNotification()) {
            SetGlowChecklistStatus();
        }
    }

    void Update()
    {
        if (isOpened) {

        }
    }

    public void SetGlowChecklistStatus() {
        checkListAnimator.SetBool("Highlight", true);
    }

    /// <summary>
    /// Manda a animar el panel abriendose y actualiza las misiones del siguiente nivel.
    /// </summary>
    public void OpenChecklist() {
        GameManager.SetMisionNotification(false);
        checkListAnimator.SetBool("Highlight", false);
        GetComponent<Animator>().SetTrigger("Show");

        // The checklist shows the missions needed for the next level. The cap of 12 matches the 12
        // entries of ProgressCheckUtility.allRequirements, which GetRequirementsMatrixByLevel
        // indexes as level-1. At current level 11, level 12 is shown; at 12, only the message is
        // printed.
        int checkingLevel = GameManager.GetCurrentLevel() + 1;

        if (checkingLevel <= 12) {
            SetTasksForLevel(checkingLevel);
        } else {
            print("mensaje de no misiones");
        }
    }

    /// <summary>
    /// Manda a ocultar el panel.
    /// </summary>
    public void HideChecklist() {
        GetComponent<Animator>().SetTrigger("Hide");
    }

    /// <summary>
    /// Setea todos los estados de las misiones para un nivel.
    /// </summary>
    /// <param name="targetLevel">El nivel al que se desea actualizar las misiones.</param>
    private void SetTasksForLevel(int targetLevel) {
        // Old rows must go first or rows would pile up across openings. Destroy takes effect at
        // the end of the frame, so old and new children share listContainer briefly.
        DeleteCurrentTasks();

        string[,] levelResult = GameManager.progressUtility.GetRequirementsMatrixByLevel(targetLevel);

        // Length of a 2D array counts every cell. With 3 columns per task, 3 tasks give 9 cells,
        // and 9 / 3 = 3 rows.
        int taskSize = levelResult.Length / 3;
        for (int i = 0; i < taskSize; i++)
        {
            //instantiate task object
            GameObject itemChecklist = Instantiate((GameObject)Resources.Load("Prefabs/Checklist/" + "Checklist_Item"), Vector3.zero, Quaternion.identity, listContainer);

            bool currentStatus = false;
            // The status column holds "True" or "NOPE"; only the exact string "True" marks a task
            // done.
            if (levelResult[i, 2] == "True")
                currentStatus = true;

            itemChecklist.GetComponent<Checklist_Item>().SetItemValues(levelResult[i, 0], levelResult[i, 1], currentStatus);

            // Instantiate with a parent places the object at world zero, which becomes an
            // arbitrary local offset inside the UI container. These lines reset the row to the
            // container's local origin and rotation.
            itemChecklist.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            itemChecklist.GetComponent<RectTransform>().localRotation = Quaternion.identity;

        }
    }

    public float GetFloatFromLevel(int targetLevel) {
        // Linear mapping of 0.1 per level: level 5 gives 0.5.
        return 0.1f * targetLevel;
    }

    /// <summary>
    /// Destruye los gameobjects actuales del checklist.
    /// </summary>
    private void DeleteCurrentTasks() {
        // Enumerating a Transform yields its direct children, so only the rows themselves are
        // destroyed.
        foreach (Transform child in listContainer) {
            Destroy(child.gameObject);
        }
    }

    //DEBUGS!
    public void DEBUG_NEW_LEVEL() {
        GameManager.SetCurrentLevel(GameManager.GetCurrentLevel() + 1);
    }

    public void DEBUG_NEW_Creature() {
        GameManager.AddNewCreatureToList();
    }

    public void DEBUG_NEW_DeadCreature() {
        GameManager.AddDeadCreatureToList();
    }

    public void DEBUG_NEW_Coins() {
        GameManager.AddCoins(50);
    }

    public void DEBUG_NEW_VALUES() {
        string debugInfo = "Valores actuales:";
        debugInfo += "\n " + "currentItemsInUse:" + GameManager.GetCurrentUsedItems();
        debugInfo += "\n " + "currentBuyItems:" + GameManager.GetCurrentBuyItems();
        debugInfo += "\n " + "accumulatedItems:" + GameManager.GetCurrentAccumulatedItems();

        Debug.Log(debugInfo);
    }

}
