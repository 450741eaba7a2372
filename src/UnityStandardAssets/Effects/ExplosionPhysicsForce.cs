/*
 * Adds a 0.6-radius trigger sphere to its object for a single frame, then removes the sphere and
 * destroys the object two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Effects
{
    public class ExplosionPhysicsForce : MonoBehaviour
    {
        IEnumerator Start()
        {
            var triggerSphere = this.gameObject.AddComponent<SphereCollider>();
            triggerSphere.radius = 0.6f;
            triggerSphere.isTrigger = true;
            yield return null;
            Destroy(triggerSphere);
            Destroy(this.gameObject, 2.0f);
        }
    }
}
