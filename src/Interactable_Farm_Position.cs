/*
 * A farm spot that previews, places and clears one farm item. Grabbing it opens the farm panel
 * bound to this spot. Choosing an item calls VisualizeItemById, which hides any shown mesh, shows
 * a loading box and starts a random 0.5 to 1.5 second countdown. Update runs the countdown and,
 * once it ends with an id pending, LoadAndShowMesh spawns the prefab and re-enables the place
 * button. PlaceInPosition turns the previewed id into currentItemId. On close,
 * PlaceAndVerifyObjectId rebuilds the holder from currentItemId whenever a preview or pending load
 * remains.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Interactable_Farm_Position : Interactable_Object
{
    [Header("FarmHolder")]
    public GameObject farmItemsCanvas;
    public Transform objectCamera;
    public Transform itemHolder;
    public GameObject loadingBox;
    public GameObject loadingHud;
    public GameObject highlight;
    /// <summary>
    /// Seconds left before a pending nextItemId loads. Update loads only once this reaches zero or
    /// below.
    /// </summary>
    public float changeCounter;

    /// <summary>
    /// True when the holder shows, or is about to show, a mesh. It decides whether
    /// VisualizeItemById must hide first and is passed to the panel on open.
    /// </summary>
    public bool haveMesh;
    public string nextItemId = string.Empty;
    public string currentItemId = string.Empty;
    public string currentIteminViewer = string.Empty;

  
    public override GameObject SetGrabMode()
    {
        // Clears leftovers from a previous session so Update doesn't load a stale pending id.
        nextItemId = string.Empty;
        currentIteminViewer = string.Empty;
        farmItemsCanvas.SetActive(true);
        farmItemsCanvas.GetComponent<Farm_CanvasManager>().SetNewPlaceToViewer(this.gameObject, objectCamera,haveMesh);
        return null;
    }
    private void Update()
    {
        if (changeCounter > 0)
        {
            changeCounter -= Time.deltaTime;
        }
        else if (nextItemId.Length > 0) { LoadAndShowMesh(); }
    }
   
    private void LoadAndShowMesh()
    {
        PlaySpecificAudioFromId(nextItemId);
        farmItemsCanvas.GetComponent<Farm_CanvasManager>().DisableBtnSystem(true);
        haveMesh = true;
        loadingBox.SetActive(false);
        GameObject dataInfo = (GameObject)Resources.Load("Prefabs/Farm_Items/" + nextItemId);
        GameObject objectinPosition = Instantiate(dataInfo, Vector3.zero, Quaternion.identity, itemHolder);
        objectinPosition.transform.localPosition = Vector3.zero;
        objectinPosition.transform.localRotation = Quaternion.identity;
        itemHolder.GetComponent<Animator>().SetTrigger("Show");
        // Emptying nextItemId stops Update from loading the same prefab again on every frame.
        currentIteminViewer = nextItemId;
        nextItemId = string.Empty;
    }
    private void LoadAndShowCurrentObjectInHolder()
    {
        GameObject dataInfo = (GameObject)Resources.Load("Prefabs/Farm_Items/" + currentItemId);
        GameObject objectinPosition = Instantiate(dataInfo, Vector3.zero, Quaternion.identity, itemHolder);
        objectinPosition.transform.localPosition = Vector3.zero;
        objectinPosition.transform.localRotation = Quaternion.identity;
    }
    public void VisualizeItemById(string n_nextItemId)
    {
        farmItemsCanvas.GetComponent<Farm_CanvasManager>().DisableBtnSystem(false);
        highlight.SetActive(false);
        // A new choice restarts the countdown and replaces any id still pending, so only the last
        // pick loads.
        changeCounter = Random.Range(0.5f,1.5f);
        nextItemId = n_nextItemId;
        if (!haveMesh)
        {
            ShowLoadingcanvas();
        }
        else //if has a mesh.. hide him
        {
            StartCoroutine(HideRutine());
        }
    }
    IEnumerator HideRutine()
    {
        itemHolder.GetComponent<Animator>().SetTrigger("Hide");
        yield return new WaitForSeconds(0.3f);
        ShowLoadingcanvas();
        CleanHolder(false);
        // The countdown restarts after the hide delay, so the load waits a fresh random span once
        // the old mesh is gone.
        changeCounter = Random.Range(0.5f, 1.5f);
        haveMesh = false;
    }
    private void ShowLoadingcanvas()
    {
        loadingBox.SetActive(true);
        loadingHud.transform.rotation = Quaternion.LookRotation(loadingHud.transform.position - Camera.main.transform.position);
    }
    public void PlaceInPosition()
    {
        currentItemId = currentIteminViewer;
        currentIteminViewer = string.Empty;
        PlayAudioForAction(AudioManager.SoundTypes.Hit, true);
        haveMesh = true;
        itemHolder.GetComponent<Animator>().SetTrigger("Place");
    }
    public void PlaceAndVerifyObjectId()
    {
        loadingBox.SetActive(false);
        // When a preview or pending load exists, the holder may show an unplaced item. It is then
        // cleared and rebuilt from currentItemId, the last placed item.
        if (currentIteminViewer.Length == 0 && nextItemId.Length == 0)
        {
            Debug.Log("esta vacio, no problema...");
        }
        else {
            CleanHolder(false); 
            LoadAndShowCurrentObjectInHolder();

        }
        itemHolder.GetComponent<Animator>().SetTrigger("Place");
        currentIteminViewer = string.Empty;
        nextItemId = string.Empty; 
        if (currentItemId.Length != 0)
        {
            haveMesh = true;
        }
    }
    public void AnimateAndShowCurrentMesh()
    {       
        PlaySpecificAudioFromId(currentItemId);
        itemHolder.GetComponent<Animator>().SetTrigger("Show");
    }
    /// <summary>
    /// With true, it also resets the preview state and shows the highlight, as for an empty spot.
    /// With false, it only destroys the holder's children.
    /// </summary>
    public void CleanHolder(bool showHighlight)
    {
        if (showHighlight)
        {
            haveMesh = false;
            loadingBox.SetActive(false);
            nextItemId = string.Empty;
            highlight.SetActive(true);
        }
        foreach (Transform child in itemHolder)
        {
            Destroy(child.gameObject);
        }
    }
}
