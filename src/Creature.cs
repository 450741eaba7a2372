/*
 * Drives one creature that wanders, chats with nearby creatures and collapses into a ragdoll. A
 * chain of coroutines runs the loop: a random think delay asks the AI module for a target, and
 * each step is then walked. Update sets the velocity for the step while a watcher coroutine checks
 * progress, and arriving or failing starts the next think delay. Hits, grabs and hard collisions
 * go through KillTime, which stops every coroutine, hands the bone rigidbodies to physics and,
 * unless the creature is totally dead, queues a get-up five seconds later. Most state changes call
 * CancelOrFinishActions first, so only coroutines started after it keep running.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds one physics bone with the parent it had at startup, so the bone can be put back in the
/// hierarchy on revival.
/// </summary>
public class RagdollPart
{
    public GameObject bonePart;
    public Transform boneParent;

    public RagdollPart(GameObject bonePart, Transform boneParent)
    {
        this.bonePart = bonePart;
        this.boneParent = boneParent;
    }
}

public class Creature : MonoBehaviour
{
    public string CreatureName;

    public enum HomunClass
    {
        Homun,
        Shark
    }
    public HomunClass homunClass;

    public enum PelvisDirection
    {
        Forward,
        Backward,
        Up,
        Down,
        Right,
        Left,
    }
    /// <summary>
    /// pelvisLookDirection gives the yaw a revived creature faces. pelvisFrontDirection is the axis
    /// whose angle from world up decides between face up and face down.
    /// </summary>
    public PelvisDirection pelvisLookDirection;
    public PelvisDirection pelvisFrontDirection;

    /// <summary>
    /// Supplies both the wander target list and each next path step.
    /// </summary>
    AI_Module intelligenceModule = new AI_Module();

    /// <summary>
    /// Filled once by SearchRagdollParts in Start; DeadStateUtility switches every entry between
    /// animated and physical.
    /// </summary>
    List<RagdollPart> ragdollParts = new List<RagdollPart>();

    Animator m_animator;
    Animator m_emotionsAnimator;
    Rigidbody m_rigidbody;

    bool isWalking, isExploring, isDialogin;

    public GameObject emotionsControl;
    public GameObject pelvisMainBone;
    public GameObject centerBone;

    [Header("Debug")]
    public bool debugMode = true;
    public GameObject debugCanvas;

    /// <summary>
    /// Update copies this into the x and z velocity while walking; zero means stand still. KillTime
    /// reuses it as the fall impulse.
    /// </summary>
    Vector3 currentMovingDirection = Vector3.zero;

    /// <summary>
    /// charMoveSpace is passed to the AI module and, doubled, is also the 0.2 radius for sensing
    /// other creatures.
    /// </summary>
    float charMoveSpace = 0.1f, maxMoveRange = 3, nextStepDistance = 0.3f;
    /// <summary>
    /// At speedMultiplier 0.5 the creature covers about 0.2 per 0.4 s check, well above the 0.05
    /// that counts as stuck.
    /// </summary>
    float speedMultiplier = 0.5f, minMovementInWalk = 0.05f;
    float moveIntervalTime = 0.4f, groundTolerance = 0.2f;
    [Header("Options")]
    public SkinnedMeshRenderer[] materialMeshParts;
    [Space(10)]
    public Material[] creatureMaterials;
    int searchAngle = 10;
    /// <summary>
    /// A step or the final target counts as reached within 0.1 units.
    /// </summary>
    float proximityTolerance = 0.1f;
    /// <summary>
    /// isAlive is also false while lying in ragdoll state, not only after death; totalDead is never
    /// cleared in this class and blocks getting up.
    /// </summary>
    bool isAlive = true, isSociable = true, totalDead;

    int health = 100;

    /// <summary>
    /// Kept so arrival can stop exactly this watcher instance.
    /// </summary>
    IEnumerator checkMovementRutine;

    /// <summary>
    /// isTryingToGetUp marks a pending get-up wait so a second one is not started.
    /// </summary>
    bool canGetGrabed = true, isTryingToGetUp;

    #region Propertys
    public bool CanGetGrabed
    {
        get
        {
            return canGetGrabed;
        }
        set
        {
            canGetGrabed = value;
        }
    }
    #endregion

    #region Utility Methods

    /// <summary>
    /// Turns the enum into the object's world-space axis, negated for the opposite names; a value
    /// outside the six names gives Vector3.zero.
    /// </summary>
    private Vector3 GetDirectionVectorByName(GameObject obj, PelvisDirection dir)
    {
        Vector3 directionVector = Vector3.zero;

        if (dir == PelvisDirection.Forward)
        {
            directionVector = obj.transform.forward;
        }
        else if (dir == PelvisDirection.Backward)
        {
            directionVector = -obj.transform.forward;
        }
        else if (dir == PelvisDirection.Up)
        {
            directionVector = obj.transform.up;
        }
        else if (dir == PelvisDirection.Down)
        {
            directionVector = -obj.transform.up;
        }
        else if (dir == PelvisDirection.Right)
        {
            directionVector = obj.transform.right;
        }
        else if (dir == PelvisDirection.Left)
        {
            directionVector = -obj.transform.right;
        }

        return directionVector;
    }

    /// <summary>
    /// Sends a line to the DebugCanvas component only when debugMode is on and a canvas is
    /// assigned; otherwise it does nothing.
    /// </summary>
    void TALREFEN_DEBUG_SYSTEM(string debugText)
    {
        if (debugMode && debugCanvas != null)
        {
            debugCanvas.GetComponent<DebugCanvas>().CreateNewDebugtext(debugText);
        }
    }

    #endregion

    #region Behaviour Methods

    void Start()
    {
        m_emotionsAnimator = emotionsControl.GetComponent<Animator>();
        m_rigidbody = GetComponent<Rigidbody>();
        m_animator = GetComponent<Animator>();
        // Bones must be collected before KillTime, because DeadStateUtility iterates them.
        SearchRagdollParts(gameObject);
        canGetGrabed = false;
        // The creature starts collapsed: KillTime ragdolls it and queues the 5 s get-up, which
        // revives it and restarts thinking.
        KillTime();
        // This think delay of 2 to 4 s ends while the creature is still lying down, so
        // FindNewPlaceToReach starts no walk; real movement begins after the get-up.
        StartCoroutine(RandomThinkSystem(0));
    }

    /// <summary>
    /// Depth-first over every descendant. Each one with a Rigidbody is recorded with its parent,
    /// made kinematic and trigger so the animator drives it, and given a Creature_Part pointing
    /// back here. Such bones must also carry a Collider.
    /// </summary>
    void SearchRagdollParts(GameObject obj)
    {
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            Transform child = obj.transform.GetChild(i);

            if (child.GetComponent<Rigidbody>() != null)
            {
                ragdollParts.Add(new RagdollPart(child.gameObject, child.parent));
                child.GetComponent<Rigidbody>().isKinematic = true;
                child.GetComponent<Collider>().isTrigger = true;
                child.gameObject.AddComponent<Creature_Part>();
                child.GetComponent<Creature_Part>().SetMainMesh(gameObject);
            }

            if (child.childCount > 0)
            {
                SearchRagdollParts(child.gameObject);
            }
        }
    }

    /// <summary>
    /// targetIndex is 1-based: 1 uses creatureMaterials[0], so 0 or a value above the array length
    /// is out of range.
    /// </summary>
    public void SetMaterialByIndex(int targetIndex)
    {
        foreach (SkinnedMeshRenderer meshPart in materialMeshParts)
        {
            meshPart.material = creatureMaterials[targetIndex - 1];
        }
    }

    IEnumerator RandomThinkSystem(int extraTime)
    {
        // With int arguments the maximum is excluded, so the wait is 2, 3 or 4 seconds plus
        // extraTime; with extraTime 2 it is 4 to 6 seconds.
        int randomSecs = Random.Range(2, 5);
        yield return new WaitForSeconds(randomSecs + extraTime);
        if (!totalDead)
        {
            TALREFEN_DEBUG_SYSTEM("Inicia Proceso de pensamiento.");
            FindNewPlaceToReach();
        }
    }

    void FindNewPlaceToReach()
    {
        List<Vector3> targetPositions = intelligenceModule.FindNewTargetPosition(transform.position, charMoveSpace, maxMoveRange);

        // Only the last entry is used, and a zero vector there means nothing was found, so a
        // target exactly at the world origin also counts as none. The list must not be empty,
        // since Last throws on an empty sequence.
        if (targetPositions.Last().magnitude > 0)
        {
            if (isAlive)
            {
                TALREFEN_DEBUG_SYSTEM("Encontro un lugar donde llegar...");
                StartCoroutine(WaitUntilReachPathPointSystem(targetPositions.Last(), false));
            }
            else
            {
                TALREFEN_DEBUG_SYSTEM("Intento iniciar rutina de movimiento, pero esta muerto...");
            }
        }
        else
        {
            TALREFEN_DEBUG_SYSTEM("No se encontro un lugar donde llegar...");
            if (debugMode)
            {
                foreach (Vector3 targetPosition in targetPositions)
                {
                    Instantiate(Resources.Load("Prefabs/Homun_DEBUG/TARGET_View"), targetPosition, Quaternion.identity);
                }
            }
            StartCoroutine(RandomThinkSystem(0));
        }
    }

    /// <summary>
    /// Takes a world point, not a direction; flattening its y to the creature's height keeps the
    /// rotation to yaw only.
    /// </summary>
    void SetLookingRotation(Vector3 lookDirection)
    {
        lookDirection.y = transform.position.y;
        transform.rotation = Quaternion.LookRotation(lookDirection - transform.position);
    }

    /// <summary>
    /// Walks toward finalReachPoint one step at a time. Each call gets a step from the AI module
    /// and walks to it, then starts itself again until that step lies within proximityTolerance of
    /// the target.
    /// </summary>
    IEnumerator WaitUntilReachPathPointSystem(Vector3 finalReachPoint, bool explore)
    {
        if (debugMode)
        {
            Instantiate(Resources.Load("Prefabs/Homun_DEBUG/TARGET_View"), finalReachPoint, Quaternion.identity);
        }

        Vector3 pathPoint = intelligenceModule.FindNewPathPoint(gameObject, finalReachPoint, searchAngle, nextStepDistance, charMoveSpace, debugMode);

        // A zero vector means no step was found.
        if (pathPoint != Vector3.zero)
        {
            checkMovementRutine = CheckMovement(pathPoint);
            isWalking = true;
            m_animator.SetBool("Walk", true);
            SetLookingRotation(pathPoint);

            // The direction is taken once per step; Update applies it until the step is reached or
            // the walk is cancelled.
            Vector3 pathDirection = (pathPoint - transform.position).normalized;
            currentMovingDirection = pathDirection * speedMultiplier;
            StartCoroutine(checkMovementRutine);

            if (debugMode)
            {
                Instantiate(Resources.Load("Prefabs/Homun_DEBUG/PATH_View"), pathPoint, Quaternion.identity);
            }

            // If CheckMovement cancels the walk, its StopAllCoroutines also ends this wait, so the
            // wait does not outlive a cancelled walk.
            yield return new WaitUntil(() => (pathPoint - transform.position).magnitude <= proximityTolerance);
            StopCoroutine(checkMovementRutine);

            if ((pathPoint - finalReachPoint).magnitude >= proximityTolerance)
            {
                StartCoroutine(WaitUntilReachPathPointSystem(finalReachPoint, explore));
            }
            else
            {
                TALREFEN_DEBUG_SYSTEM("Llegue a mi destino...");
                CancelOrFinishActions();
                // With explore false the think loop restarts here; with true no next think is
                // started.
                if (!explore)
                {
                    StartCoroutine(RandomThinkSystem(0));
                }
            }
        }
        else
        {
            CancelOrFinishActions();
            m_animator.SetTrigger("Bored");
            TALREFEN_DEBUG_SYSTEM("No se encontro un lugar para dar el siguiente paso, cancelo movimiento...");
            StartCoroutine(RandomThinkSystem(0));
        }
    }

    /// <summary>
    /// Polls every moveIntervalTime seconds. The walk is cancelled if the creature moved less than
    /// minMovementInWalk (0.05 per 0.4 s) or drifted farther than nextStepDistance from the step.
    /// </summary>
    IEnumerator CheckMovement(Vector3 nextPathPoint)
    {
        while (true)
        {
            // Nearby creatures are sensed once per poll, before the wait, so a chat can interrupt
            // the walk.
            CheckIfThereAreFriendsClose();
            Vector3 lastPosBeforeCalculate = transform.position;
            yield return new WaitForSeconds(moveIntervalTime);

            // A walk ended elsewhere makes the watcher exit quietly.
            if (!isWalking)
                break;

            float distanceToPathPoint = (nextPathPoint - transform.position).magnitude;
            float movedDistance = (lastPosBeforeCalculate - transform.position).magnitude;

            if (movedDistance < minMovementInWalk)
            {
                TALREFEN_DEBUG_SYSTEM("Se detecta muy poco movimiento minimo: " + minMovementInWalk + " | actual: " + movedDistance);
                CancelOrFinishActions();
                m_emotionsAnimator.SetTrigger("Generic");
                m_animator.SetTrigger("Bored");
                // The extra 2 seconds make the next think wait 4 to 6 seconds after getting stuck.
                StartCoroutine(RandomThinkSystem(2));
            }
            else if (distanceToPathPoint > nextStepDistance)
            {
                TALREFEN_DEBUG_SYSTEM("Se alejo demasido del punto de llegada... ");
                CancelOrFinishActions();
                m_emotionsAnimator.SetTrigger("Generic");
                m_animator.SetTrigger("Bored");
                StartCoroutine(RandomThinkSystem(2));
            }
        }
    }

    void CancelOrFinishActions()
    {
        // Ends the think, walk, watcher, dialogue and get-up coroutines alike, so callers must
        // restart whatever should continue.
        StopAllCoroutines();
        TALREFEN_DEBUG_SYSTEM("Cancelo Todo.");

        if (isAlive)
        {
            if (isWalking)
            {
                isWalking = false;
                m_animator.SetBool("Walk", false);
                currentMovingDirection = Vector3.zero;
            }

            if (isExploring)
            {
                isExploring = false;
                m_animator.SetBool("Explore", false);
                m_animator.SetBool("Dance", false);
            }
        }
    }

    void Update()
    {
        if (isAlive)
        {
            // The emotions object is turned each frame to face along the camera's line of sight.
            Vector3 cameraDirection = (emotionsControl.transform.position - Camera.main.transform.position).normalized;
            emotionsControl.transform.rotation = Quaternion.LookRotation(cameraDirection);

            if (currentMovingDirection.magnitude > 0 && isWalking)
            {
                // Gravity keeps control of y and only the horizontal velocity is forced. For
                // example, direction (1,0,0) gives x 0.5 with the current fall speed kept.
                m_rigidbody.velocity = new Vector3(currentMovingDirection.x, m_rigidbody.velocity.y, currentMovingDirection.z);
            }
        }
    }

    #endregion

    #region Public RagDoll Methods

    /// <summary>
    /// Returns the pelvis as the handle to carry and makes it kinematic so the holder moves it
    /// directly. KillTime has already ragdolled the body and started the get-up wait.
    /// </summary>
    public GameObject SetGrabMode()
    {
        canGetGrabed = false;
        TALREFEN_DEBUG_SYSTEM("Me levantaron...");
        KillTime();
        pelvisMainBone.GetComponent<Rigidbody>().isKinematic = true;
        return pelvisMainBone;
    }

    public void GetHitInBodyPart()
    {
        // Each hit while health is above 0 knocks the creature down and costs 5. From 100, the
        // 20th hit reaches 0 and the 21st makes the creature totally dead; totalDead stops the
        // death from being counted twice.
        if (health > 0)
        {
            KillTime();
            health -= 5;
        }
        else
        {
            if (!totalDead)
            {
                GameManager.AddDeadCreatureToList();
                totalDead = true;
                Debug.Log("Muere total");
                KillTime();
            }
        }
    }

    IEnumerator GhostRutine()
    {
        // Everything after this yield runs on the next frame, after KillTime has applied the
        // ragdoll state.
        yield return null;
        // The pelvis needs its own timer because DeadStateUtility unparented it from the creature.
        Destroy(pelvisMainBone, 2);
        Destroy(this.gameObject, 2);

        Debug.Log("CREA UN FANTASMA!");
        // Needs an object tagged GameController that carries an AudioManager.
        GameObject.FindWithTag("GameController").GetComponent<AudioManager>().PlayFxSound(AudioManager.FXsoundEffects.DeadScream);

        // The ghost appears at the body's horizontal position, at the root's height.
        Vector3 ghostPosition = centerBone.transform.position;
        ghostPosition.y = transform.position.y;

        Instantiate(Resources.Load("Prefabs/Creatures/HM_Ghost"), ghostPosition, Quaternion.identity);
    }

    void KillTime()
    {
        // Read before the cancel, which zeroes the walking direction.
        Vector3 deadForce = currentMovingDirection;
        CancelOrFinishActions();
        // Clearing this lets DeadStateUtility start a fresh 5 s get-up wait, since the cancel
        // above has just stopped any earlier one.
        isTryingToGetUp = false;
        isDialogin = false;
        if (totalDead)
        {
            StartCoroutine(GhostRutine());
        }

        DeadStateUtility(true, deadForce);
    }

    public void Drop()
    {
        TALREFEN_DEBUG_SYSTEM("Me soltaron!!!!");
        // Only the pelvis becomes dynamic again; the get-up wait started at grab time keeps
        // running.
        pelvisMainBone.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// Runs while the creature lies down. At 5 s it revives, unless CanGetGrabed was set true by
    /// another caller during the wait; then it waits another 5 s.
    /// </summary>
    IEnumerator WaitAfterDropAndGetUp()
    {
        canGetGrabed = false;
        isTryingToGetUp = true;
        yield return new WaitForSeconds(5);
        if (!canGetGrabed)
        {
            TALREFEN_DEBUG_SYSTEM("Hora de levantarme...");
            isTryingToGetUp = false;
            canGetGrabed = true;
            DeadStateUtility(false, Vector3.zero);
            StartCoroutine(RandomThinkSystem(0));
        }
        else
        {
            TALREFEN_DEBUG_SYSTEM("Hora de levantarme... Pero no puedo!!");
            StartCoroutine(WaitAfterDropAndGetUp());
        }
    }

    /// <summary>
    /// Switches the whole body between animated (dead false) and ragdoll (dead true). In ragdoll
    /// the root is frozen and made a trigger while the bones become solid dynamic bodies; revival
    /// reverses this.
    /// </summary>
    void DeadStateUtility(bool dead, Vector3 deadForce)
    {
        isAlive = !dead;

        m_animator.enabled = !dead;
        GetComponent<Collider>().isTrigger = dead;
        GetComponent<Rigidbody>().isKinematic = dead;

        foreach (RagdollPart ragdollBone in ragdollParts)
        {
            ragdollBone.bonePart.GetComponent<Rigidbody>().isKinematic = !dead;
            ragdollBone.bonePart.GetComponent<Collider>().isTrigger = !dead;

            if (dead)
            {
                // The walking velocity becomes a one-off impulse on every bone, so a walking
                // creature tumbles forward and a standing one gets no push.
                ragdollBone.bonePart.GetComponent<Rigidbody>().AddForce(deadForce, ForceMode.Impulse);
            }
            else
            {
                // Bones go back under the parents saved by SearchRagdollParts so the animator
                // drives them again.
                ragdollBone.bonePart.transform.SetParent(ragdollBone.boneParent);
            }
        }

        if (dead)
        {
            TALREFEN_DEBUG_SYSTEM("Muere!");
            pelvisMainBone.transform.SetParent(null);

            // Skipped when a get-up wait is pending or the creature is totally dead, so only one
            // wait runs and a dead body stays down.
            if (!isTryingToGetUp && !totalDead)
            {
                StartCoroutine(WaitAfterDropAndGetUp());
            }
        }
        else
        {
            TALREFEN_DEBUG_SYSTEM("Revive!");

            // Moves the root to the body's horizontal position at a fixed height of 0.5 before the
            // get-up animation plays.
            Vector3 centerBonePosition = centerBone.transform.position;
            centerBonePosition.y = .5f;
            transform.position = centerBonePosition;

            float[] deadDirection = CalculateDeadDirection();
            float correctionAngle = 0;
            string whichAnimation = "GetUp_Up";

            // A tilt above 90 means the front axis points toward the ground, so the creature lies
            // face down, uses GetUp_Down and turns 180. For example, tilt 150 and yaw 40 give
            // rotation 220 with GetUp_Down, while tilt 30 keeps yaw 40 with GetUp_Up.
            if (deadDirection[0] > 90)
            {
                whichAnimation = "GetUp_Down";
                correctionAngle = 180;
            }

            transform.rotation = Quaternion.Euler(new Vector3(0, deadDirection[1] + correctionAngle, 0));

            m_animator.SetTrigger(whichAnimation);
        }
    }

    /// <summary>
    /// Returns two values: [0] is the angle between the pelvis front axis and world up, from 0 to
    /// 180, and [1] is the yaw of the pelvis look axis in degrees.
    /// </summary>
    float[] CalculateDeadDirection()
    {
        float[] deadAngleAndDirection = new float[2];

        // Adding the position and then subtracting it leaves just the axis vector.
        Vector3 lookingPoint = pelvisMainBone.transform.position + GetDirectionVectorByName(pelvisMainBone, pelvisLookDirection);
        Vector3 lookingVector = lookingPoint - pelvisMainBone.transform.position;
        Quaternion lookingRotation = Quaternion.LookRotation(lookingVector);
        deadAngleAndDirection[1] = lookingRotation.eulerAngles.y;

        Vector3 frontalPoint = pelvisMainBone.transform.position + GetDirectionVectorByName(pelvisMainBone, pelvisFrontDirection);

        Vector3 frontalDirection = frontalPoint - pelvisMainBone.transform.position;

        deadAngleAndDirection[0] = Vector3.Angle(frontalDirection, Vector3.up);

        if (debugMode)
        {
            GameObject arrowLook = Instantiate((GameObject)Resources.Load("Prefabs/Homun_DEBUG/DirDebugArrow"), Vector3.zero, Quaternion.identity, pelvisMainBone.transform);
            arrowLook.transform.localPosition = Vector3.zero;
            arrowLook.transform.rotation = Quaternion.LookRotation(lookingVector);

            GameObject arrowFrontal = Instantiate((GameObject)Resources.Load("Prefabs/Homun_DEBUG/LookDebugArrow"), Vector3.zero, Quaternion.identity, pelvisMainBone.transform);
            arrowFrontal.transform.localPosition = Vector3.zero;
            arrowFrontal.transform.rotation = Quaternion.LookRotation(frontalDirection);
        }

        TALREFEN_DEBUG_SYSTEM("Angulo de cadaver calculado de: " + deadAngleAndDirection[0] + " y una rotacion principal de: " + deadAngleAndDirection[1]);

        return deadAngleAndDirection;
    }

    private void OnCollisionEnter(Collision collision)
    {
        // An impact at a relative speed of 1.5 or more knocks a standing creature over; a creature
        // already in ragdoll state ignores it.
        if (collision.relativeVelocity.magnitude >= 1.5f && isAlive)
        {
            TALREFEN_DEBUG_SYSTEM("Me golpearon con algo!");
            KillTime();
        }
    }

    void CheckIfThereAreFriendsClose()
    {
        // The radius is twice charMoveSpace, 0.2 units, and the creature's own collider is skipped
        // below.
        Collider[] sensingColliders = Physics.OverlapSphere(transform.position, charMoveSpace * 2);

        foreach (Collider col in sensingColliders)
        {
            // Only the first nearby creature is handled. A creature that is not sociable leaves
            // it alone and walks on.
            if (col.tag == "Creature" && col.gameObject != this.gameObject)
            {
                GameObject newFriend = col.gameObject;

                if (isSociable)
                {
                    CancelOrFinishActions();
                    // Stays false until RestoreSociableBool runs, 10 s after the chat time.
                    isSociable = false;
                    isDialogin = true;
                    SetLookingRotation(newFriend.transform.position);

                    // 5 to 9 whole seconds; the same length goes to the partner, so a partner that
                    // accepts stops talking at the same time.
                    int randomSocialTime = Random.Range(5, 10);
                    StartCoroutine(DialogueSystem(randomSocialTime, newFriend.transform.position));
                    // The partner makes its own checks and may refuse, while this creature talks
                    // either way.
                    newFriend.GetComponent<Creature>().SetDialogueWithMe(this.gameObject, randomSocialTime);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Accepts only when standing, not already talking and sociable. The flags are set before
    /// CancelOrFinishActions, which does not reset them.
    /// </summary>
    public void SetDialogueWithMe(GameObject newFriend, float socialRandomTime)
    {
        if (isAlive && !isDialogin && isSociable)
        {
            m_emotionsAnimator.SetTrigger("Alert");
            isSociable = false;
            isDialogin = true;
            CancelOrFinishActions();

            SetLookingRotation(newFriend.transform.position);

            StartCoroutine(DialogueSystem(socialRandomTime, newFriend.transform.position));
        }
    }

    /// <summary>
    /// For example, a 7 s chat allows a new chat from 17 s on.
    /// </summary>
    IEnumerator DialogueSystem(float secs, Vector3 friendPosition)
    {
        // An Invoke, which StopAllCoroutines leaves running, so sociability always comes back.
        Invoke("RestoreSociableBool", secs + 10);
        StartCoroutine(TalkCycle());
        yield return new WaitForSeconds(secs);
        // A creature knocked down mid-chat leaves the restart of thinking to its get-up wait.
        if (isAlive)
        {
            isDialogin = false;
            m_animator.SetBool("Dance", false);
            StartCoroutine(RandomThinkSystem(0));
        }
    }

    /// <summary>
    /// Triggers Talk every 2 to 4 whole seconds until the chat ends or the creature is down.
    /// </summary>
    IEnumerator TalkCycle()
    {
        while (true)
        {
            m_animator.SetTrigger("Talk");
            float randomSecs = Random.Range(2, 5);
            yield return new WaitForSeconds(randomSecs);

            if (!isDialogin || !isAlive)
                break;
        }
    }
    #endregion

    private void OnTriggerEnter(Collider collision)
    {
        // A trigger tagged Delete_Space makes the creature totally dead, which also starts
        // GhostRutine through KillTime.
        if (collision.transform.tag == "Delete_Space")
        {
            GameManager.AddDeadCreatureToList();
            totalDead = true;
            Debug.Log("Muere total por caida");
            KillTime();
            Destroy(this.gameObject, 5);
        }
    }

    /// <summary>
    /// Called only by the Invoke in DialogueSystem.
    /// </summary>
    void RestoreSociableBool()
    {
        isSociable = true;
    }
}
