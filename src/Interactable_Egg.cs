using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Egg that is opened with hammer hits and filled with syringe liquid; it breaks on the fifth hit.
/// </summary>
public class Interactable_Egg : Interactable_Tool
{
    public EggTypes eggClass;
    private int hammerHits = 0;
    private int liquidAmount = 0;
    private bool isAlive = true;

    public bool IsAlive { get { return isAlive; } set { isAlive = value; } }

    /// <summary>
    /// CHEQUEA SI SE PUEDE INYECTAR LIQUIDO EN EL HUEVO
    /// </summary>
    public bool CanSetLiquid()
    {
        // Liquid can be set only while the egg is empty, so the first dose is given once.
        if (liquidAmount == 0)
        { return true; }
        else
        { return false; }
    }
    /// <summary>
    /// FORZA AL INSTANCIAR EL 1° LIQUIDO.
    /// </summary>
    public void SetLiquid()
    {
        liquidAmount = 1;
    }
    /// <summary>
    /// CHEQUEA SI EL HUEVO TIENE AL MENOS UNA CIERTA CANTIDAD DE LIQUIDO.
    /// </summary>
    public bool CheckLiquid()
    {
        // Five or more syringe doses count as full.
        if (liquidAmount >= 5)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// CHEQUEA SI EL HUEVO RECIBIO HAMMER AL MENOS TRES VECES Y SIGUE VIVO.
    /// </summary>
    public bool CheckEggHoles()
    {
        // Three or four hits leave it open; the fifth destroys it, so this holds only at counts 3
        // and 4 while alive.
        if (hammerHits >= 3 && IsAlive)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// SE EJECUTA CUANDO SE USA ESTE HUEVO.
    /// </summary>
    public override void SetInUseMode(GameObject currentEggGO)
    {
        // While in use the egg is held still and cannot be grabbed, so a drop does not break it.
        GetComponent<Rigidbody>().isKinematic = true;
        CanGetGrabed = false;
    }
    /// <summary>
    /// SE EJECUTA AL SER DROPEADO O DESTRABADO
    /// </summary>
    public override void BreakOrDestroyObject()
    {
        if (CanGetGrabed)
        {
            EggDestroySystem();
        }
    }
    /// <summary>
    /// SE EJECUTA CUANDO EL HUEVO COMIENZA A DESTRUIRSE
    /// </summary>
    public void EggDestroySystem()
    {
        //LE DA INFO AL BOWL DE QUE DEBE BORRAR UN HUEVO
        if (IsAlive)
        {
            Items_ParseUtility.DeleteBowlEggFromSystem(eggClass.ToString());
            //HACE SONIDO DE ROMPERSE
            PlayAudioForAction(AudioManager.SoundTypes.Break, true);
            // Marked dead before the delayed destroy so later calls do not remove the bowl egg
            // twice.
            IsAlive = false;
            //INSTANCIA PREFAB DE PARTES QUEBRADAS DE HUEVO
            Instantiate(Resources.Load("Prefabs/Egg_Parts"), transform.position, transform.rotation);
            //INICIA CORUTINA DE AUTODESTRUCCION.
            StartCoroutine(WaitAndDestroy());
        }
    }
    IEnumerator WaitAndDestroy()
    {
        //ELIMINA EL RIGIDBODY Y DESHABILITA EL MESH Y COLLIDER, LUEGO ELIMINA DE LA MEMORIA EL OBJETO CON DELAY PARA PARTICULAS.
        Destroy(GetComponent<Rigidbody>());
        // Hidden and without collisions at once, but kept half a second so the break sound and
        // parts can play.
        GetComponent<MeshRenderer>().enabled = false;
        GetComponent<Collider>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        SetFocusMode(false);
        Destroy(gameObject);
    }
    /// <summary>
    /// HAMMER ADD FUNCTION
    /// </summary>
    public void GetHammerHit()
    {
        hammerHits++;
        // Breaks on the fifth hit, with hits counted from zero.
        if (hammerHits > 4)
        {
            EggDestroySystem();
        }
    }
    /// <summary>
    /// SYRINGE ADD MODE.
    /// </summary>
    public void GetLiquid()
    {
        liquidAmount++;
    }

    public enum EggTypes
    {
        HM_Egg1,
        HM_Egg2,
        HM_Egg3,
        HM_Egg4,
        HM_Egg5,
        HM_Egg6,
        HM_Egg7
    };
}
