/*
 * A Unity component that, on first creature contact while its Interactable_Object's OnMove is
 * false, spawns an explosion prefab and destroys itself.
 */
using UnityEngine;

public class Weapon_Mine : MonoBehaviour {
	private bool used;
	//Cuando la mina es activada
	void OnTriggerEnter (Collider coll) {
		if (!used && coll.gameObject.tag=="Creature" && !GetComponent<Interactable_Object>().OnMove) {
			// This flag is set before Destroy, which Unity applies only later in the frame, so
			// further trigger calls in the meantime spawn no second explosion.
			used=true;
			GetComponent<Rigidbody>().isKinematic=true;
			Instantiate(Resources.Load("Prefabs/ExplosionMobile"),transform.position,Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
