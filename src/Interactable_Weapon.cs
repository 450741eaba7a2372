/*
 * Lets the player carry and swing a weapon. Grabbing spawns a Weapon_Holder prefab, puts the
 * weapon under it and returns the holder to be moved. UseWeapon plays the Use animation with a
 * cooldown. Drop detaches the weapon and destroys the holder.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Interactable_Weapon : Interactable_Object
{
    private GameObject weaponParent;
    private bool canUse = true;
    private float restoreTime = 1;

    public override GameObject SetGrabMode()
    {

        OnMove = true;

        // The first-use tutorial canvas appears only for weapons without a move HUD, and only
        // while GameManager reports the weapon ability as not yet gained.
        if (haveMoveHud == false && GameManager.GetUseWeaponAbility() == false){GameObject.FindWithTag("GameController").GetComponent<LevelUpdateManager>().SetCanvasTutorialInFirstWeaponUse();}

        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<Collider>().isTrigger = true;

        weaponParent = Instantiate(Resources.Load("Prefabs/Weapon_Holder"), Vector3.zero, Quaternion.identity) as GameObject;


        // Parenting makes the weapon follow whatever moves the returned holder.
        transform.SetParent(weaponParent.transform);
        Anim.enabled = true;
        return weaponParent;
    }



    public void UseWeapon()
    {
        if (canUse == true)
        {
            // StartCoroutine runs UseAndRestoreUseAbility up to its first yield before returning,
            // so canUse is already false when the rest of this block runs.
            StartCoroutine(UseAndRestoreUseAbility());
            if (haveMoveHud == false && GameManager.GetUseWeaponAbility() == false) { GameObject.FindWithTag("GameController").GetComponent<LevelUpdateManager>().AddTapToCounterInTutorial(); }
            AudioClip audioFX = GameObject.FindWithTag("GameController").GetComponent<AudioManager>().GetSoundFromObjectType(objectType, AudioManager.SoundTypes.Use);
            // canUse stays false for restoreTime, so taps within it are ignored.
            AudioSource.PlayOneShot(audioFX);
        }
    }



    private IEnumerator UseAndRestoreUseAbility()
    {
        Anim.SetTrigger("Use");
        canUse = false;
        yield return new WaitForSeconds(restoreTime);
        canUse = true;
    }
    public override void Drop()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GetComponent<Collider>().isTrigger = false;
        Anim.enabled = false;
        // Unparenting must come before destroying the holder, because destroying a parent also
        // destroys its children and would take the weapon with it.
        transform.SetParent(null);


        Destroy(weaponParent);
        OnMove = false;
    }


}
