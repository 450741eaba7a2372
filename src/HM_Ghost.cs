/*
 * When enabled, fires the Dead trigger, waits two seconds, spawns the GhostExplo prefab at the
 * vortex centre, then destroys this object a frame later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HM_Ghost : MonoBehaviour
{
	public Transform vortexCenter;
	public Animator animator;

	void OnEnable ()
	{
		animator.SetTrigger( "Dead" );
		StartCoroutine( VortexRutine() );
	}

	IEnumerator VortexRutine ()
	{
		yield return new WaitForSeconds( 2f );
		Instantiate( ( GameObject )Resources.Load( "Prefabs/GhostExplo" ), vortexCenter.position, Quaternion.identity );
		yield return null;
		Destroy( gameObject );
	}
}
