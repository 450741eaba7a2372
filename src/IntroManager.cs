/*
 * Runs the title sequence and the hand-off into the playable room. Start loads saved data, then
 * either jumps straight to the menu buttons when debugStart is set or plays a timed intro. The
 * intro ends in a language picker when no player name is saved, or in the buttons otherwise.
 * PlayBtn fades the screen, swaps the outside holder for the inside one, restores the saved eggs
 * and starts the base egg system.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IntroManager : MonoBehaviour
{
    [Header("Canvas")]
    public GameObject mainHUD;
    public GameObject introCanvasGroup;
    public GameObject introMsjs;
    public GameObject opaquer;
    public DebugCanvas debugCanvas;
    public GameObject languageSelect;
    
    public GameObject tex_NorrevikIntro;
    public GameObject tex_HSIntro;
    public GameObject tex_Buttons;
    public GameObject Cam_Outside;
    public GameObject lostCreaturesCanvas;
    public Transform newEggsPosition;
    [Header("FULL Holders")]
    public GameObject fullOutside;
    public GameObject fullInside;

    
    public Creature_Creator_System baseEggCreatureCreator;
    [Header("DEBUG")]
    public bool debugStart;
    public bool erasePrefs;


    private void Start()
    {
        // Clearing runs before LoadAllInGameManager, so anything that load reads from PlayerPrefs
        // is already gone.
        if(erasePrefs == true){PlayerPrefs.DeleteAll();}
        GameManager.LoadAllInGameManager();
        mainHUD.SetActive(false);
        fullInside.SetActive(false);
        fullOutside.SetActive(true);

        if (debugStart)
        {
            introCanvasGroup.SetActive(true);
            tex_Buttons.GetComponent<Animator>().SetTrigger("Show");
            Cam_Outside.GetComponent<Animator>().SetTrigger("DebugStart");
        }
        else
        {
            StartCoroutine(DoStartCorutine());
        }
    }
    IEnumerator DoStartCorutine()
    {
        introCanvasGroup.SetActive(true);
        tex_NorrevikIntro.SetActive(true);
        tex_HSIntro.SetActive(true);
        // Waits one frame after activating the texts before setting the first Show trigger.
        yield return null;
        tex_NorrevikIntro.GetComponent<Animator>().SetTrigger("Show");

        // Timeline from here: the camera moves down at 3.5 s, the second text shows at 4.5 s, and
        // the choice below appears at 9.5 s.
        yield return new WaitForSeconds(3.5f);
        Cam_Outside.GetComponent<Animator>().SetTrigger("Down");
        yield return new WaitForSeconds(1f);
        tex_HSIntro.GetComponent<Animator>().SetTrigger("Show");
        yield return new WaitForSeconds(5f);

        // An empty saved name counts as a first run, so the language picker replaces the buttons;
        // SetInitialLanguage reveals the buttons after a choice.
        if (GameManager.GetCurrentName().Length < 1)
        {
            languageSelect.SetActive(true);
            languageSelect.GetComponent<Animator>().SetTrigger("Show");
        }else
        {
            Debug.Log("No hace falta idioma nombre = " + GameManager.GetCurrentName());
            tex_Buttons.SetActive(true);
            tex_Buttons.GetComponent<Animator>().SetTrigger("Show");
        }
    }
    public void SetInitialLanguage(int n_Value)
    {
        GameManager.ChangeCurrentLanguage(n_Value, true);
        languageSelect.SetActive(false);
        tex_Buttons.SetActive(true);
        tex_Buttons.GetComponent<Animator>().SetTrigger("Show");
    }
    public void PlayBtn()
    {
        Camera.main.GetComponent<MainCamera_Control>().ChangeSpeedSystem(0.5f, 1);
        Camera.main.GetComponent<MainCamera_Control>().SetNewView(MainCamera_Control.ViewAngles.Main);
        StartCoroutine(WaitToStartCorutine());
    }
    IEnumerator WaitToStartCorutine()
    {
        
        yield return null;

        // The opaquer fade hides the scene swap. Outside content goes at 1 s, the HUD and inside
        // holder appear at 2 s, and only then is the opaquer hidden.
        opaquer.GetComponent<Animator>().SetTrigger("Show");
        yield return new WaitForSeconds(1f);

        fullOutside.SetActive(false);
        tex_NorrevikIntro.SetActive(false);
        tex_HSIntro.SetActive(false);
        tex_Buttons.SetActive(false);
        yield return new WaitForSeconds(1f);
        mainHUD.SetActive(true);
        fullInside.SetActive(true);
        Camera.main.GetComponent<MainCamera_Control>().CanMoveCameraBoolSystem();
        opaquer.GetComponent<Animator>().SetTrigger("Hide");
        // Intro messages show only while no name is saved.
        if(GameManager.GetCurrentName().Length == 0)
        {
            introMsjs.SetActive(true);
        }
        // Eggs spawn 0.1 s after the inside holder turns on.
        yield return new WaitForSeconds(0.1f);
        LoadOldEggsInScene();
        if(GameManager.GetHomunculusInGame() == true)
        {
            lostCreaturesCanvas.SetActive(true);
        }
        baseEggCreatureCreator.StartBaseEggSystem();
    }
    public void ExitBtn()
    {
        Application.Quit();
    }

    private void LoadOldEggsInScene()
    {
        string eggInSaveFromPlayer = GameManager.GetCurrentEggsInBowl();
        // The save string holds prefab names separated by "/". Empty entries are dropped, so an
        // empty string spawns nothing and doubled separators add no extra egg. Each name is loaded
        // from Prefabs/Eggs.
        string[] splitEggs = eggInSaveFromPlayer.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);
        float newDelay = 0.15f;
        float currentDelay = 0;
        foreach (string newEgg in splitEggs)
        {
            StartCoroutine(CreateEggInSceneAfterWait(currentDelay, newEgg));
            currentDelay += newDelay;
        }
    }
    private IEnumerator CreateEggInSceneAfterWait(float delay, string buyedItem)
    {
        yield return new WaitForSeconds(delay);
        GameObject newEgg = Instantiate(Resources.Load("Prefabs/Eggs/" + buyedItem), newEggsPosition.position, newEggsPosition.rotation) as GameObject;
        float maxAngularVelocity = 2f;
        // Each axis gets its own random spin between -2 and 2, so eggs from the shared spawn point
        // tumble differently.
        Vector3 angularVel = new Vector3(Random.Range(-maxAngularVelocity, maxAngularVelocity), Random.Range(-maxAngularVelocity, maxAngularVelocity), Random.Range(-maxAngularVelocity, maxAngularVelocity));
        newEgg.GetComponent<Rigidbody>().angularVelocity = angularVel;
    }
}
