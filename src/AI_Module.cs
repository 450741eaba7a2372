/*
 * Picks movement targets for a creature using Unity physics overlap tests. FindNewTargetPosition
 * samples random points around the creature until one lies near a collider tagged Move_Space.
 * FindNewPathPoint fans out around the direct line to a goal until it finds a step that no
 * avoid-tagged collider blocks. Both searches stop after a fixed number of tries and use
 * Vector3.zero as their failure value.
 */
using UnityEngine;
using System.Collections.Generic;

public class AI_Module
{
    /// <summary>
    /// Retry cap for FindNewTargetPosition. The counter is raised before the `&gt;` test, so 21
    /// candidates are tried before the search gives up.
    /// </summary>
    private int maxCyclesCount = 20;
    //Utilizar tags para controlar si la posicion BUSCADA es de movimiento. los items no tienen important y creatures tampoco...
    private string tag_MoveSpace = "Move_Space";
    /// <summary>
    /// Tags that block a step in FindNewPathPoint. Colliders belonging to the searching character
    /// are ignored even if they carry one of these tags.
    /// </summary>
    private string[] tag_AvoidObjects = new string[] { "ObjectTag", "Creature" };



    /// <summary>
    /// Every candidate tried is appended, so the last element is the accepted point, or
    /// Vector3.zero after the retry cap. Earlier elements are rejected candidates. Offsets fall on
    /// x and z between -maxMoveRange and maxMoveRange, and y keeps the current height.
    /// </summary>
    public List<Vector3> FindNewTargetPosition(Vector3 currentPosition, float charMoveSpace, float maxMoveRange) {
        bool isInSpace = false;
        int currentCounter = 0;

        Vector3 resultPath = Vector3.zero;
        List<Vector3> resultList = new List<Vector3>();
        while (!isInSpace) {
            currentCounter++;
            float randomX = Random.Range(-maxMoveRange, maxMoveRange);
            float randomZ = Random.Range(-maxMoveRange, maxMoveRange);
            resultPath = new Vector3(currentPosition.x + randomX, currentPosition.y, currentPosition.z + randomZ);
            resultList.Add(resultPath);


            // A candidate is accepted when any collider within charMoveSpace of it is tagged
            // Move_Space.
            Collider[] colliders = Physics.OverlapSphere(resultPath, charMoveSpace);
            foreach (var c in colliders)
            {
                if (c.tag == tag_MoveSpace) {
                    isInSpace = true;
                }
            }

            // The check on the 21st failed try (21 > 20) ends the loop. The appended zero vector
            // marks that no valid point was found.
            if (currentCounter > this.maxCyclesCount && !isInSpace) {
                isInSpace = true;
                resultList.Add(Vector3.zero);
            }
        }
        return resultList;
    }

    /// <summary>
    /// Busca el siguiente punto hacia donde llegar
    /// </summary>
    /// <param name="currentGO">El gameobject actual del personaje</param>
    /// <param name="finalReachPoint">El punto hacia donde se desea llegar</param>
    /// <param name="searchAngle">El angulo de busqueda de camino</param>
    /// <param name="nextStepDistance">La distancia entre el punto de llegada</param>
    /// <param name="charMoveSpace">El espacio que usa el personaje para avanzar</param>
    /// <returns></returns>
    public Vector3 FindNewPathPoint(GameObject currentGO, Vector3 finalReachPoint, int searchAngle, float nextStepDistance, float charMoveSpace, bool debugMode) {
        //Si la distancia esta a menos de X distancia ajustar la distancia de movimiento
        Vector3 _currentPos = currentGO.transform.position;
        int maxCycles = 10;
        Vector3 resultPath = Vector3.zero;
        bool continueFlag = true;
        int signNumberSelector = 1;
        int loopMotor = 0;

        float currentStepDistance = nextStepDistance;
        //-------------------------------------------------------
        do {
            //calcula direccion hacia reach point
            Vector3 directionTo = finalReachPoint - _currentPos;
            // Integer division pairs the tries. With searchAngle 15 the angles run 0, 0, 15, -15,
            // 30, -30, 45, -45, 60, -60 over the 10 allowed tries.
            int currentAngle = searchAngle * (loopMotor / 2) * signNumberSelector;

            // Shortens the step to the remaining distance so the point never passes the goal. For
            // example, a goal 0.8 away with step 2 gives a step of 0.8.
            if ((finalReachPoint - _currentPos).magnitude < currentStepDistance) {
                currentStepDistance = (finalReachPoint - _currentPos).magnitude;
            }

            //aplica desviacion
            directionTo = Quaternion.AngleAxis(currentAngle, Vector3.up) * directionTo;
            // Flattening before normalizing keeps the step horizontal and exactly
            // currentStepDistance long. A goal straight above or below leaves a zero vector, so
            // the candidate is the current position.
            directionTo.y = 0;
            directionTo = directionTo.normalized * currentStepDistance;

            //change sign...
            signNumberSelector *= -1;
            ++loopMotor;

            //calcula resultado
            resultPath = _currentPos + directionTo;

            Collider[] colliders = Physics.OverlapSphere(resultPath, charMoveSpace);

            if (debugMode) {
                float rayLength = 0.3f;
                Vector3 origin = new Vector3(_currentPos.x, (_currentPos.y + 0.1f), _currentPos.z);
                Debug.DrawLine(origin, origin + (directionTo.normalized * rayLength), Color.blue, 50);
                Color dirColor = Color.blue;
                dirColor.a = 0.2f;
                // loopMotor has already been incremented, so 1 means the first, straight-ahead
                // try, which is drawn red.
                if (loopMotor == 1) {
                    dirColor = Color.red;
                }
                Debug.DrawLine(origin, origin + (directionTo.normalized * rayLength), dirColor, 50);
            }


            continueFlag = true;
            foreach (Collider c in colliders) {
                foreach (string avoidTag in tag_AvoidObjects) {

                    // A candidate is blocked by any avoid-tagged collider in the sphere other than
                    // the character's own object, which the sphere around a nearby point can
                    // overlap.
                    if (continueFlag && c.gameObject != currentGO && c.tag == avoidTag) {
                        continueFlag = false;
                    }
                }
            }

            // After 10 blocked tries the search ends with Vector3.zero, the same failure value
            // FindNewTargetPosition uses.
            if (loopMotor >= maxCycles && !continueFlag) {
                continueFlag = true;
                resultPath = Vector3.zero;
            }

        } while (!continueFlag);

        return resultPath;
        //--------------------------------------------------
    }

    public void FindSomethingToExplore(Vector3 currentPosition, float maxMoveRange) {
        Collider[] colliders = Physics.OverlapSphere(currentPosition, maxMoveRange);

        List<GameObject> itemsFound = new List<GameObject>();

        foreach (Collider c in colliders) {
            if (c.tag == "FarmItem") {
                itemsFound.Add(c.gameObject);
            }
        }

        if (itemsFound.Count > 0) {


            int randomIndex = Random.Range(0, itemsFound.Count);

            float correctionDistance = 1.5f;
            Vector3 directionTo = currentPosition - itemsFound[randomIndex].transform.position;
            Vector3 correctionPivot = directionTo.normalized * correctionDistance;


            Vector3 subPivot = itemsFound[randomIndex].transform.position + correctionPivot;
            subPivot.y = currentPosition.y;
        }
    }
}
