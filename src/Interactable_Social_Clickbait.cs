/*
 * A tap knocks centerBone with a random impulse and opens the social popup for socialType, without
 * starting a drag.
 */
using UnityEngine;

public class Interactable_Social_Clickbait  : Interactable_Object
{
    [Header("Social")]
    public GameObject social_Manager;

    [Header("Objects")]
    public GameObject centerBone;

    public Social_PopPups.SocialTypes socialType;

    public override GameObject SetGrabMode()
    {
        float ForceToApply = UnityEngine.Random.Range(2f, 3f);
        // Both values are floats; with a forward force of 2.5 and a side force of -1, the impulse
        // is (-1, 0, -2.5).
        float randomSideForce = UnityEngine.Random.Range(-2, 2f);

        centerBone.GetComponent<Rigidbody>().AddForce
        (Vector3.back * ForceToApply + Vector3.right * randomSideForce, ForceMode.Impulse);

        social_Manager.GetComponent<Social_PopPups>().ShowSocialCanvasByType(socialType);

        return null;
    }
}
