/*
 * Holds the per-level mission table and evaluates it against live game counters. Each HM_Task
 * pairs a value id with a target amount, and GetCompareValueById maps the ids: 0 created
 * creatures, 1 dead creatures, 2 eggs, 3 weapons, 4 items, 5 coins. Level n uses
 * allRequirements[n-1]. A task is met when its counter reaches the target, and a level is met when
 * all its tasks are. The checklist text and reward names are built from localized string keys that
 * include the level and a 1-based index.
 */
using UnityEngine;
using System.Collections.Generic;

public class HM_Task
{
    public int valueId;
    public int amountTarget;

    public HM_Task(int valueId, int amountTarget)
    {
        this.valueId = valueId;
        this.amountTarget = amountTarget;
    }
}

public class LevelRequirements
{
    /// <summary>
    /// Number of localized reward strings GetRewardsForLevel fetches for the level.
    /// </summary>
    public int rewardsCount;
    public List<HM_Task> requirements;

    public LevelRequirements(int rewardsCount)
    {
        this.rewardsCount = rewardsCount;
        requirements = new List<HM_Task>();
    }
}

public class ProgressCheckUtility
{
    /// <summary>
    /// Static, so the table is shared by every instance and is null until a constructor has run.
    /// Each construction rebuilds it.
    /// </summary>
    public static LevelRequirements[] allRequirements;

    public ProgressCheckUtility()
    {
        // Twelve levels; level n lives at index n-1.
        allRequirements = new LevelRequirements[12];
        allRequirements[0] = new LevelRequirements(3);
        allRequirements[0].requirements.Add(new HM_Task(0, 1));

        allRequirements[1] = new LevelRequirements(2);
        allRequirements[1].requirements.Add(new HM_Task(0, 3));

        allRequirements[2] = new LevelRequirements(1);
        allRequirements[2].requirements.Add(new HM_Task(0, 10));
        allRequirements[2].requirements.Add(new HM_Task(1, 4));
        
        allRequirements[3] = new LevelRequirements(2);
        allRequirements[3].requirements.Add(new HM_Task(0, 15));
        allRequirements[3].requirements.Add(new HM_Task(1, 5));

        allRequirements[4] = new LevelRequirements(2);
        allRequirements[4].requirements.Add(new HM_Task(0, 20));
        allRequirements[4].requirements.Add(new HM_Task(1, 10));
        allRequirements[4].requirements.Add(new HM_Task(2, 2));
        
        allRequirements[5] = new LevelRequirements(3);
        allRequirements[5].requirements.Add(new HM_Task(0, 25));
        allRequirements[5].requirements.Add(new HM_Task(1, 15));
        allRequirements[5].requirements.Add(new HM_Task(3, 2));
        
        allRequirements[6] = new LevelRequirements(1);
        allRequirements[6].requirements.Add(new HM_Task(0, 40));
        allRequirements[6].requirements.Add(new HM_Task(1, 25));
        allRequirements[6].requirements.Add(new HM_Task(5, 50));
        
        allRequirements[7] = new LevelRequirements(2);
        allRequirements[7].requirements.Add(new HM_Task(0, 50));
        allRequirements[7].requirements.Add(new HM_Task(1, 30));
        
        allRequirements[8] = new LevelRequirements(1);
        allRequirements[8].requirements.Add(new HM_Task(0, 60));
        allRequirements[8].requirements.Add(new HM_Task(1, 40));
        allRequirements[8].requirements.Add(new HM_Task(2, 3));
        
        allRequirements[9] = new LevelRequirements(1);
        allRequirements[9].requirements.Add(new HM_Task(0, 100));
        allRequirements[9].requirements.Add(new HM_Task(1, 70));
        allRequirements[9].requirements.Add(new HM_Task(5, 100));
        
        allRequirements[10] = new LevelRequirements(1);
        allRequirements[10].requirements.Add(new HM_Task(0, 200));
        allRequirements[10].requirements.Add(new HM_Task(1, 120));
        allRequirements[10].requirements.Add(new HM_Task(5, 200));

		allRequirements[11] = new LevelRequirements(1);
		allRequirements[11].requirements.Add(new HM_Task(0, 500));
		allRequirements[11].requirements.Add(new HM_Task(1, 300));
		allRequirements[11].requirements.Add(new HM_Task(5, 1000));
	}

    /// <summary>
    /// Retorna un array de strings multidimensional con toda la info del nivel ordenada de tasks.
    /// el array resultante será siempre: [amount][3].
    /// [0] = el texto del task realizado.
    /// [1] = el task personalizado con la info necesaria.
    /// [2] = el estado del task, si esta realizado o no (True/NOPE).
    /// </summary>
    /// <param name="level">El nivel que se desea visualizar</param>
    /// <returns></returns>
    public string[,] GetRequirementsMatrixByLevel(int level) {

        // level must be 1 to 12; 0 or 13 throws IndexOutOfRangeException.
        List<HM_Task> targets = allRequirements[level - 1].requirements;

        string[,] result = new string[targets.Count, 3];
        for (int i = 0; i < targets.Count; i++) {

            // The task index is 1-based for the localization key, so the second task of level 3
            // reads "TASK3_2".
            string[] arrayResult = GetStringValueFromTask(targets[i].valueId, targets[i].amountTarget, level, (i + 1));
            
            result[i, 0] = arrayResult[0];
            result[i, 1] = arrayResult[1];

            // Checklist_Manager treats only "True" as done.
            string statusStr = "NOPE";
            if (GetTaskStatus(targets[i].valueId, targets[i].amountTarget))
                statusStr = "True";
            result[i, 2] = statusStr;
        }

        return result;
    }

    public void SetRewardsByLevel(int rewardedLevel) {
        // Keyed by 1-based level. Levels 1, 4, 5 and 6 give 10 coins, and 7 and 9 give 20. The
        // other levels only log or do nothing, and values outside 1 to 12 do nothing.
        switch (rewardedLevel) {
            case 1:
                GameManager.AddCoins(10);
                Debug.Log("Desbloquear libreria");
                break;
            case 2:
                Debug.Log("Desbloquear mesa tortura");
                break;
            case 3:
                break;
            case 4:
                GameManager.AddCoins(10);
                break;
            case 5:
                GameManager.AddCoins(10);
                break;
            case 6:
                GameManager.AddCoins(10);
                break;
            case 7:
                GameManager.AddCoins(20);
                break;
            case 8:
                break;
            case 9:
                GameManager.AddCoins(20);
                break;
            case 10:
                //Trofeo bronce
                Debug.Log("Trofeo bronce");
                break;
            case 11:
                //Trofeo plata
                Debug.Log("Trofeo plata");
                break;
            case 12:
                //Trofeo oro
                Debug.Log("Trofeo oro");
                break;
        }
    }

    public int GetCompareValueById(int valueId) {
        // An unknown id stays -1. Every target in the table is at least 1, so an unknown id is
        // never met.
        int currentValueInDataBase = -1;
        switch (valueId) {
            case 0:
                currentValueInDataBase = GameManager.GetCreaturesCount();
                break;
            case 1:
                currentValueInDataBase = GameManager.GetDeadCreaturesCount();
                break;
            case 2:
                currentValueInDataBase = Items_ParseUtility.GetAmountItemsByName("Egg");
                break;
            case 3:
                currentValueInDataBase = Items_ParseUtility.GetAmountItemsByName("Weapon");
                break;
            case 4:
                currentValueInDataBase = Items_ParseUtility.GetAmountItemsByName("Item");
                break;
            case 5:
                currentValueInDataBase = GameManager.GetCurrentCoins();
                break;
        }
        return currentValueInDataBase;
    }

    public string[] GetRewardsForLevel(int rewardedLevel) {
        // Keys run REWARD{level}_{i} with i from 1; level 1 reads REWARD1_1 through REWARD1_3.
        int rewardsCount = allRequirements[rewardedLevel - 1].rewardsCount;
        string[] resultStr = new string[rewardsCount];

        for (int i = 0; i < rewardsCount; i++) {
            resultStr[i] = GameManager.GetStringFromLanguage("REWARD" + rewardedLevel + "_" + (i + 1));
        }

        return resultStr;
    }

    public string[] GetStringValueFromTask(int valueId, int amountTarget, int level, int taskIndex) {
        string[] resultArray = new string[2];

        //buscar title del task
        resultArray[0] = GameManager.GetStringFromLanguage("TASK" + level + "_" + taskIndex);

        // Unknown ids keep the "[NULL]" placeholder title.
        string amountTitle = "[NULL]";
        string actualTask = "";
        switch (valueId) {
            case 0:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_CREATEDCREATURES");
                break;
            case 1:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_DEADCREATURES");
                break;
            case 2:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_UNLOCKEDEGGS");
                break;
            case 3:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_BUYEDWEAPONS");
                break;
            case 4:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_BUYEDITEMS");
                break;
            case 5:
                amountTitle = GameManager.GetStringFromLanguage("AMOUNTTITLE_SAVEDCOINS");
                break;
        }
        // Produces the title followed by progress, such as " [7/10]" for task (0, 10) with 7
        // creatures.
        actualTask = amountTitle + " [" + GetCompareValueById(valueId) + "/" + amountTarget + "]";

        resultArray[1] = actualTask;
        return resultArray;
    }

    public bool GetLevelStatus(int inputLevel) {
        // Starts true and is cleared by any unmet task, so a level with no tasks counts as met.
        // Every task is queried even after a failure.
        bool resultBool = true;
        List<HM_Task> targets = allRequirements[inputLevel - 1].requirements;
        foreach (HM_Task item in targets) {
            if (!GetTaskStatus(item.valueId, item.amountTarget)) {
                resultBool = false;
            }
        }
        return resultBool;
    }

    public bool GetTaskStatus(int valueId, int amountTarget) {
        bool isTaskDone = false;
        int currentValueInDataBase = GetCompareValueById(valueId);

        // The comparison is inclusive: 50 coins against a target of 50 counts as done.
        if (currentValueInDataBase >= amountTarget) {
            isTaskDone = true;
        }
        return isTaskDone;
    }
}
