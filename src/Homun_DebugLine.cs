/*
 * Shows one debug line for 20 seconds, then fades its CanvasGroup alpha at 0.2 per second, which
 * takes about 5 seconds, and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Homun_DebugLine : MonoBehaviour
{
    public GameObject textHolder;
    bool isBeingDeleted;
    float deleteSpeed = 0.2f;
    int timeInScreen = 20;

    float currentOpacity = 1f;

    public void SetTextValues(string text)
    {
        textHolder.GetComponent<Text>().text = text;
        // The wait starts here, so a line that never receives text never fades.
        StartCoroutine(WaitAndDeleteSystem());
    }

    IEnumerator WaitAndDeleteSystem()
    {
        yield return new WaitForSeconds(timeInScreen);
        isBeingDeleted = true;
    }

    private void Update()
    {
        if (isBeingDeleted)
        {
            if (currentOpacity > 0f)
            {
                // Alpha is applied before it is reduced, so the last frame shows a small positive
                // value just before destruction.
                GetComponent<CanvasGroup>().alpha = currentOpacity;
                currentOpacity -= deleteSpeed * Time.deltaTime;
            }
            else
            {
                isBeingDeleted = false;
                Destroy(gameObject);
            }
        }
    }
}
