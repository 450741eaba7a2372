/*
 * Moves the camera toward a target Transform chosen by currentView. Every frame, Update turns the
 * view into a Transform and eases position and rotation toward it. Views change directly through
 * SetNewView or SetNewCustomCameraView, or step left and right through MoveCameraSystem. Stepping
 * stays locked until CanMoveCameraBoolSystem ends the intro, and GameManager's current level
 * limits how far it can go.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainCamera_Control : MonoBehaviour
{
    public ViewAngles currentView;
    public Transform bookView;
    public Transform mainTableView;
    public Transform TortureTableView;
    public Transform FarmView;
    public Transform closeView;
    public Transform toolBoxView;
    public Transform farView;
    public Transform eggsView;
    public Transform outsideView;

    private Transform customCameraView;
    private Transform viewPosition;
    float moveSpeed = 5f;
    float distanceTolerance = 0.1f;

    private bool isInIntro = true;

    public enum ViewAngles
    {
        /// <summary>
        /// Declaration order matters: MoveCameraSystem steps through Book, Main and Torture by
        /// their integer values 0, 1 and 2.
        /// </summary>
        Book, Main, Torture, Farm , CloseUp, ToolBox ,Far,Eggs,Outside,Custom
    }

    public ViewAngles GetCurrentView()
    {
        return currentView;
    }

    public void ChangeSpeedSystem(float newSpeed,float time)
    {
        StartCoroutine(ChangeSpeedByTime(newSpeed,time));
    }

    /// <summary>
    /// Restores 5 rather than the speed from before the call, so when calls overlap, the first one
    /// to finish sets 5 again.
    /// </summary>
    IEnumerator ChangeSpeedByTime(float newSpeed,float time)
    {
        moveSpeed = newSpeed;
        yield return new WaitForSeconds(time);
        moveSpeed = 5f;
    }

 

    public void SetNewView(ViewAngles n_currentView)
    {
        currentView = n_currentView;
    }

    /// <summary>
    /// The custom Transform must be set before Update runs in Custom view, because CheckCurrentView
    /// uses it as the target.
    /// </summary>
    public void SetNewCustomCameraView(Transform customCamera)
    {
        customCameraView = customCamera;
        currentView = ViewAngles.Custom;
    }

    public void SlideCamInDirection(bool isRight)
    {
        Debug.Log("cambio de camara por objeto en esquina");
        MoveCameraSystem(isRight);
    }

    public void Finger_SwipeCamInDirection(bool isRight)
    {
        Debug.Log("cambio de camara por objeto swipe");

        // Swipes also notify the tutorial through LevelUpdateManager before moving; corner slides
        // do not.
        GameObject.FindWithTag("GameController").GetComponent<LevelUpdateManager>().SendSlideToTutorialControl();
        MoveCameraSystem(isRight);
    }

    public void CanMoveCameraBoolSystem()
    {
        isInIntro = false;
    }

    public void MoveCameraSystem(bool isRight)
    {
        //Move camera
        if (!isInIntro)
        {
            // Level 0 blocks all stepping, level 1 allows Book and Main, and level 2 or higher
            // adds Torture. For example, at Main on level 1 a right step fails 1 < 1 and the view
            // stays.
            if (GameManager.GetCurrentLevel() > 0)
            {
                if (isRight)
                {
                    if (GameManager.GetCurrentLevel() >= 2)
                    {
                        if ((int)currentView < 2)
                        {
                            currentView += 1;
                        }
                    }
                    else
                    {
                        if ((int)currentView < 1)
                        {
                            currentView += 1;
                        }
                    }
                }
                else
                {
                    // Left steps go down one from any view, so from Farm (3) a left step reaches
                    // Torture, even though right steps stop at Torture.
                    if ((int)currentView > 0)
                    {
                        currentView -= 1;
                    }

                }
            }
        }
    }

    void Update()
    {
        CheckCurrentView();
        #region
        // Each frame, Lerp covers deltaTime times moveSpeed of the remaining gap. At 60 frames per
        // second and speed 5 that is about 8 percent per frame, which gives an ease-out.
        if ((transform.position - viewPosition.position).magnitude > distanceTolerance)
        {
            transform.position = Vector3.Lerp(transform.position, viewPosition.position, Time.deltaTime * moveSpeed);
        }

        // The same 0.1 tolerance is read here as degrees.
        if (Quaternion.Angle(transform.rotation, viewPosition.rotation) > distanceTolerance)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, viewPosition.rotation, Time.deltaTime * moveSpeed);
        }
        #endregion
    }

    void CheckCurrentView()
    {
        switch (currentView)
        {
            case ViewAngles.Main:
                viewPosition = mainTableView;
                break;
            case ViewAngles.Torture:
                viewPosition = TortureTableView;
                break;
            case ViewAngles.Book:
                viewPosition = bookView;
                break;
            case ViewAngles.Farm:
                viewPosition = FarmView;
                break;
            case ViewAngles.CloseUp:
                viewPosition = closeView;
                break;
            case ViewAngles.ToolBox:
                viewPosition = toolBoxView;
                break;
            case ViewAngles.Far:
                viewPosition = farView;
                break;
            case ViewAngles.Eggs:
                viewPosition = eggsView;
                break;
            case ViewAngles.Custom:
                viewPosition = customCameraView;
                break;
            case ViewAngles.Outside:
                viewPosition = outsideView;
                break;
        }
    }
}
