/*
 * Turns touch input, or mouse input when isAndroid is false, into grabbing, dragging, dropping and
 * using scene objects, plus camera swipes. A tap raycasts into the scene, and a grabbable
 * Interactable_Object or Creature is asked for the object to move, which then follows raycast
 * hits. Lifting the finger drops it; if nothing was held, a horizontal swipe of more than 50
 * pixels turns the camera. Popups use CanTouchObjects to block grabbing and swipes, and while
 * touches are blocked, taps go to the creature creator's tool instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class TouchInput : MonoBehaviour {

    /// <summary>
    /// The GUI whose show status follows CanTouchObjects, but only while it is active.
    /// </summary>
    public GameObject mainGUI;

    /// <summary>
    /// Cleared for one second after each edge check, so the camera slides at most once per second
    /// during a drag.
    /// </summary>
    private bool canSlideWithObject = true;
    private bool isMovingObject;

    private bool canTouchObjects = true;

    /// <summary>
    /// The tapped object that owns the grab and drop logic; movingObject is what its SetGrabMode
    /// returned and is what actually gets positioned.
    /// </summary>
    private GameObject objectGOController;
    private GameObject movingObject;
    private GameObject moveHud_CURRENT;

    /// <summary>
    /// The screen position where the current touch began; the swipe distance is measured from here.
    /// </summary>
    private Vector2 firstTap = Vector2.zero;

    /// <summary>
    /// Its collider is enabled in Update only while something is held or touches are blocked.
    /// </summary>
    public GameObject mainCreatureCreatorSystemCollider;
    /// <summary>
    /// The signed horizontal pixel offset of the finger from firstTap, reset to 0 at each touch
    /// start.
    /// </summary>
    private float swipeMagnitude;
    private bool isAndroid;

    public bool IsMovingAnObject()
    {
        return isMovingObject;
    }


    //--------------------------- Sounds FX class -----------------------

    private void PlayFxSound(AudioManager.FXsoundEffects soundClass)
    {
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(soundClass);
    }

    void Start()
    {
        // With this set to true, Update reads touches rather than the mouse.
        isAndroid = true;
    }

    //------------------- Moving Particular object management -------------

    private void SetAndRestoreMovingObjectSystem(GameObject currentObject, Vector3 contactPos, bool grab)
    {
        // Set first, then cleared again below if SetGrabMode hands back nothing to move.
        isMovingObject = grab;

        bool haveMoveHud = true;

        // Without an Interactable_Object component, the move HUD is always used.
        if (currentObject.GetComponent<Interactable_Object>() != null)
        {
            haveMoveHud = currentObject.GetComponent<Interactable_Object>().haveMoveHud;
        }

        if (grab)
        {
            objectGOController = currentObject;

            if (currentObject.GetComponent<Interactable_Object>() != null)
            {
                movingObject = currentObject.GetComponent<Interactable_Object>().SetGrabMode();
            }
            else
            {
                // Anything tapped without an Interactable_Object is read as a Creature, since
                // INPUT_TapMethod only grabs objects tagged ObjectTag or Creature.
                movingObject = currentObject.GetComponent<Creature>().SetGrabMode();
            }

            // A null result means the object handled the tap itself, as the instructions map and
            // social objects do, so no drag begins and isMovingObject is reset.
            if (movingObject != null)
            {
                PlayFxSound(AudioManager.FXsoundEffects.PickUp); //* SFX Sound

                if (haveMoveHud)
                {
                    // The HUD prefab is loaded from Resources on each grab and placed at the
                    // contact point at height 0 before the first move.
                    moveHud_CURRENT = Instantiate(Resources.Load("Prefabs/MoveHud"), Vector3.zero, Quaternion.identity) as GameObject;
                    moveHud_CURRENT.GetComponent<MoveHud_System>().MoveByContactPoint(contactPos, 0f);

                }

                MoveCurrentObjectSystem(contactPos);

            }
            else
            {
                isMovingObject = false;
            }


        }
        else
        {
            PlayFxSound(AudioManager.FXsoundEffects.Drop); //* SFX Sound

            // Tests currentObject but calls objectGOController; INPUT_DropMethod passes
            // objectGOController, so both are the same object. Interactable objects also get a
            // move force after the drop.
            if (currentObject.GetComponent<Interactable_Object>() != null)
            {
                objectGOController.GetComponent<Interactable_Object>().Drop();
                objectGOController.GetComponent<Interactable_Object>().AddMoveForce();
            }
            else
            {
                objectGOController.GetComponent<Creature>().Drop();
            }


            if (moveHud_CURRENT != null)
            {
                // The HUD is removed and both references cleared, so the next tap starts a fresh
                // grab.
                moveHud_CURRENT.GetComponent<MoveHud_System>().DeleteHud();
                moveHud_CURRENT = null;
            }

            objectGOController = null;
            movingObject = null;
        }
    }

    private void MoveCurrentObjectSystem(Vector3 contactPos)
    {

        // Creatures keep the default lift of 1 unit, while interactable objects use their own
        // moveHeight.
        float heightOfObject = 1f;

        if (objectGOController.GetComponent<Interactable_Object>() != null)
        {
            heightOfObject = objectGOController.GetComponent<Interactable_Object>().moveHeight;
        }


        if (moveHud_CURRENT != null)
        {
            moveHud_CURRENT.GetComponent<MoveHud_System>().MoveByContactPoint(contactPos, heightOfObject);

        }


        // For example, a hit at y 0 with a moveHeight of 1.5 puts the object at y 1.5.
        contactPos.y += heightOfObject;

        movingObject.transform.position = contactPos;

    }
    //--------------------------- Touch Input System -------------------------


    private void Update()
    {
        if (isMovingObject || !canTouchObjects)
        {
            mainCreatureCreatorSystemCollider.GetComponent<Collider>().enabled = true;
        }
        else
        {
            mainCreatureCreatorSystemCollider.GetComponent<Collider>().enabled = false;
        }
        

        // Update picks the touch or mouse path every frame based on isAndroid.
        if (isAndroid)
        {

            TouchInputSystem();

        }
        else
        {
            MouseInputSystem();
        }

    }


    private void MouseInputSystem()
    {

        if (Input.GetMouseButtonDown(0))
        {

            Ray touch = Camera.main.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

            INPUT_TapMethod(touch);

        }


        // While the button is held, the drag updates the position every frame.
        if (Input.GetMouseButton(0))
        {
            if (isMovingObject && movingObject != null)
            {

                Ray touch = Camera.main.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

                INPUT_MoveMethod(touch);

            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            INPUT_DropMethod();
        }


        //Test use weapon mode
        if (Input.GetMouseButtonDown(1))
        {
            // The right mouse button is the mouse counterpart of the second-finger use action.
            INPUT_UseMethod();
        }
    }


    private void TouchInputSystem()
    {


        // Only the first touch drives tap, drag and drop; a second touch only triggers use, and
        // only as it begins.
        if (Input.touchCount > 0)
        {


            switch (Input.GetTouch(0).phase)
            {

                case TouchPhase.Began:
                    // Resetting here means a tap without movement never counts as a swipe.
                    swipeMagnitude = 0f;
                    firstTap = Input.GetTouch(0).position;

                    Ray touch = Camera.main.GetComponent<Camera>().ScreenPointToRay(new Vector3(firstTap.x, firstTap.y, 0f));

                    INPUT_TapMethod(touch);

                    break;

                case TouchPhase.Moved:

                    // Only the x offset counts: moving from x 200 to x 280 gives 80, which is more
                    // than 50 on release and swipes the camera.
                    swipeMagnitude = (Input.GetTouch(0).position - firstTap).x;

                    if (isMovingObject && movingObject != null)
                    {

                        touch = Camera.main.GetComponent<Camera>().ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0f));

                        INPUT_MoveMethod(touch);

                    }

                    break;

                // A canceled touch is handled like a lift, so an interrupted touch still drops the
                // held object.
                case TouchPhase.Ended:
                case TouchPhase.Canceled:

                    INPUT_DropMethod();

                    break;
            }

        }


        if (Input.touchCount > 1)
        {

            switch (Input.GetTouch(1).phase)
            {


                case TouchPhase.Began:

                    // A second finger landing uses the held weapon, if one is held.
                    INPUT_UseMethod();

                    break;


            }
        }


    }


    //-------------------- Touch input methods --------------------------

    private void INPUT_TapMethod(Ray ray)
    {

        // Taps over UI elements are ignored entirely, including the creator raycast below.
        if (!EventSystem.current.IsPointerOverGameObject())
        {

            RaycastHit hit;

            // Only layer 8 hits within 100 units can start a grab, and only when nothing is held
            // and touches are allowed.
            if (Physics.Raycast(ray.origin, ray.direction, out hit, 100, 1 << 8))
            {

                if (!isMovingObject)
                {
                    if(canTouchObjects)
                    {
                        if (hit.transform.tag.Equals("ObjectTag"))
                        {

                            // ObjectTag hits are read as Interactable_Object and Creature hits as
                            // Creature, and each must report CanGetGrabed before a grab starts.
                            if (hit.transform.GetComponent<Interactable_Object>().CanGetGrabed)
                            {
                                SetAndRestoreMovingObjectSystem(hit.transform.gameObject, hit.point, true);
                            }


                        }
                        else if (hit.transform.tag.Equals("Creature"))
                        {
                            if (hit.transform.GetComponent<Creature>().CanGetGrabed)
                            {
                                SetAndRestoreMovingObjectSystem(hit.transform.gameObject, hit.point, true);
                            }
                        }
                    }

                }
            }

            //Si se esta usando el modo NO MOVE exit correo
            if (Physics.Raycast(ray.origin, ray.direction, out hit, 100, 1 << 10))
            {
                // The layer 10 raycast runs on every tap outside UI but acts only while touches
                // are blocked, triggering the creator system's current tool.
                if(!canTouchObjects && hit.transform.tag.Equals("Creature_Creator") && hit.transform.GetComponent<Creature_Creator_System>() != null)
                {
                    hit.transform.GetComponent<Creature_Creator_System>().UseCurrentToolTrigger();
                }
            }

        }
    }

    private void INPUT_MoveMethod(Ray ray)
    {

        // Edge sliding is checked before the object is repositioned on each drag step.
        CheckObjectSlideSystem();


        RaycastHit hit;

        // Drag positions come from layer 9 hits only; if the ray misses, the object stays where it
        // was.
        if (Physics.Raycast(ray.origin, ray.direction, out hit, 100, 1 << 9))
        {
            MoveCurrentObjectSystem(hit.point);
        }

    }

    private void INPUT_DropMethod()
    {
        // Dropping takes priority, and a swipe is considered only when nothing is held.
        if (isMovingObject && movingObject != null)
        {
            SetAndRestoreMovingObjectSystem(objectGOController, Vector3.zero, false);
        }
        else
        {
            if (canTouchObjects && Mathf.Abs(swipeMagnitude) > 50f)
            {
                // A rightward swipe passes false and a leftward one passes true; an offset of -120
                // passes true.
                if (swipeMagnitude > 0f)
                {
                    Camera.main.GetComponent<MainCamera_Control>().Finger_SwipeCamInDirection(false);
                }
                else
                {
                    Camera.main.GetComponent<MainCamera_Control>().Finger_SwipeCamInDirection(true);
                }
            }
        }
    }

    private void INPUT_UseMethod()
    {
        if (isMovingObject && movingObject != null)
        {
            // Use acts only while a weapon is held; other held objects ignore it.
            if (objectGOController.GetComponent<Interactable_Weapon>() != null)
            {
                objectGOController.GetComponent<Interactable_Weapon>().UseWeapon();
            }
        }
    }
    //--------------------------- Universal Slide System TOUCH DEVICES  -------------------------

    IEnumerator WaitAndRestoreSlideWithObjectSystem()
    {
        canSlideWithObject = false;
        yield return new WaitForSeconds(1f);
        canSlideWithObject = true;
    }

    private void CheckObjectSlideSystem()
    {

        float screenWidth = Screen.width;

        // The edge zones are 10% of screen width: on a 1080-pixel screen, x below 108 slides with
        // false and x above 972 slides with true.
        float limitIzq = screenWidth * 0.1f;
        float limitDer = screenWidth - limitIzq;

        float inputX = Input.mousePosition.x;

        if (canSlideWithObject)
        {
            // The cooldown starts on every check, even with the pointer mid-screen, so the edges
            // are tested at most once per second.
            StartCoroutine(WaitAndRestoreSlideWithObjectSystem());

            if (inputX < limitIzq)
            {

                Camera.main.GetComponent<MainCamera_Control>().SlideCamInDirection(false);

            }
            else if (inputX > limitDer)
            {

                Camera.main.GetComponent<MainCamera_Control>().SlideCamInDirection(true);

            }

        }

    }

    public bool CanTouchObjects
    {
        get
        {
            return canTouchObjects;
        }
        set
        {
            // Popups such as the ad and instructions screens flip this to block taps, swipes and
            // grabs while they are shown.
            canTouchObjects = value;


            // The GUI is updated only while it is active, so an inactive GUI keeps its previous
            // status.
            if (mainGUI.activeInHierarchy)
            {
                mainGUI.GetComponent<MainGUI>().SetShowStatus(value);
            }
        }
    }

}
