using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Trap that damages a creature entering its trigger, then blocks reuse for about two seconds while
/// it resets.
/// </summary>
public class Weapon_RatTrap : MonoBehaviour
{
    private bool inUse = false;
    private Animator trapAnim;
    public GameObject trapBone;

    /// <summary>
    /// CUANDO SE INICIA LA TRAMPA
    /// </summary>
    private void Start()
    {
        trapAnim = trapBone.GetComponent<Animator>();
    }

    /// <summary>
    /// CUANDO LA TRAMPA DETECTA UN OBJETO EN SU TRIGGER
    /// </summary>
    private void OnTriggerEnter(Collider coll)
    {
        //SE EJECUTA SI EL OBJETO ES UNA CRIATURA Y LA TRAMPA ESTA LIBRE Y SIN MOVERSE.
        if (inUse == false && coll.gameObject.tag == "Creature" && GetComponent<Interactable_Object>().OnMove == false)
        {
            //LA TRAMPA SE OCUPA Y SE ACTIVA LA ANIMACION.
            inUse = true;
            trapAnim.SetTrigger("Use");
            //INSTANCIA UNA ZONA DE DAÑO EN LA POSICION DE LA TRAMPA.
            Instantiate(Resources.Load("Prefabs/TrapHarmSpace"), transform.position, transform.rotation);
            //SE INICIA LA CORUTINA PARA RESTAURAR LA TRAMPA.
            StartCoroutine(RestoreTrap());
        }
    }
    /// <summary>
    /// The trap stays busy from the Use trigger until both waits end, so a second creature within
    /// two seconds is ignored.
    /// </summary>
    IEnumerator RestoreTrap()
    {
        //ESPERA 1 SEGUNDO Y LUEGO REINICIA LA ANIMACION
        yield return new WaitForSeconds(1f);
        trapAnim.SetTrigger("Restore");
        //ESPERA 1 SEGUNDO Y EN EL FINAL SE DESOCUPA LA TRAMPA.
        yield return new WaitForSeconds(1f);
        // Only here does the trap become free again; stopping this coroutine early would leave it
        // in use for good.
        inUse = false;
    }
}
