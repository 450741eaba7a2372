using UnityEngine;

/// <summary>
/// Tool that is highlighted when looked at and is used on an egg in the creator.
/// </summary>
public class Interactable_Tool : Interactable_Object 
{
    public ToolTypes toolClass;
    private bool focusObject = false;
    private GameObject focusArrow;
    private GameObject currentEgg;
    
    /// <summary>
	/// CUANDO EL JUGADOR AGARRA ESTA HERRAMIENTA.
	/// </summary>
	public override GameObject SetGrabMode()
    {
        OnMove = true;
        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<Collider>().isTrigger = true;
        SetFocusMode(false);
        return gameObject;
    }
    /// <summary>
    /// CUANDO EL JUGADOR DROPEA ESTA HERRAMIENTA.
    /// </summary>
    public override void Drop()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GetComponent<Collider>().isTrigger = false;
        //CHEQUEA SI HAY UN TOOL OBJECT CON LA HERRAMIENTA
        CheckToolTriggerPosition();
        SetFocusMode(false);
        OnMove = false;
    }

    /// <summary>
    /// RESALTA AL OBJETO CON UNA FLECHA SI EL JUGADOR LO MIRA.
    /// </summary>
    public bool GetFocusMode()
    {
        return focusObject;
    }
    public void SetFocusMode(bool focusEnable)
    {
        focusObject = focusEnable;
        if (focusEnable)
        {
            CreateNewFocusArrow();
        }
        else
        {
            if(focusArrow != null)
            {
                // Destroys the arrow; repeated enables without a disable would create one arrow
                // each time.
                Destroy(focusArrow.gameObject);
            }
        }
    }
    private void Update()
    {
        if (focusObject == true && focusArrow != null)
        {
            Vector3 pos = transform.position;
            // Arrow floats 0.3 above the tool and faces the camera.
            pos.y += 0.3f;
            focusArrow.transform.position = pos;
            focusArrow.transform.rotation = Quaternion.LookRotation(Camera.main.transform.position - transform.position);
        }
    }
    private void CreateNewFocusArrow()
    {
        focusArrow = Instantiate(Resources.Load("Prefabs/Focus_Arrow"), Vector3.zero, Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// CUANDO EL JUGADOR INTERACTUA CON UN HUEVO.
    /// </summary>
    public virtual void SetInUseMode(GameObject currentEggFromSystem)
    {
        currentEgg = currentEggFromSystem;
        GetComponent<Rigidbody>().isKinematic = true;
        // Tool is frozen and cannot be grabbed while used on an egg; CancelUseMode undoes this.
        CanGetGrabed = false;
        switch (toolClass)
        {
            case ToolTypes.Hammer:
                Anim.enabled = true;
            break;
            case ToolTypes.Syringe:
                // Syringe starts each use empty.
                Anim.SetFloat("Liquid", 0);
                Anim.enabled = true;
            break;
            case ToolTypes.Cureband:
            break;
        }
    }
    /// <summary>
    /// LLAMA A ESTA FUNCION SI EL JUGADOR DEJA DE USARLOS.
    /// </summary>
    public virtual void CancelUseMode()
    {
        CanGetGrabed = true;
        GetComponent<Rigidbody>().isKinematic = false;
        switch (toolClass)
        {
            case ToolTypes.Hammer:
                Anim.enabled = false;
                break;
            case ToolTypes.Syringe:
                Anim.enabled = false;
            break;
            case ToolTypes.Cureband:
            break;
        }
    }
    /// <summary>
    /// SE USA A MODO DE TRIGGER PARA LAS ANIMACIONES COMUNES.
    /// </summary>
    public void SpecialToolUseTrigger()
    {
        //SE FIJA LA CLASE DE HERRAMIENTA...
        switch (toolClass)
        {
            case ToolTypes.Hammer:
                Anim.SetTrigger("Use");
                PlayAudioForAction(AudioManager.SoundTypes.Use, true);
                // Needs the egg from SetInUseMode; calling this before it has no egg.
                currentEgg.GetComponent<Interactable_Egg>().GetHammerHit();
                break;
            case ToolTypes.Syringe:
                // Each dose adds 0.3; from 0 the fill goes 0.3, 0.6, 0.9, 1.2, so it takes four
                // doses before it stops.
                if(Anim.GetFloat("Liquid") < 1f)
                {
                    Anim.SetFloat("Liquid", Anim.GetFloat("Liquid") + 0.3f);
                    PlayAudioForAction(AudioManager.SoundTypes.Use, true);
                    currentEgg.GetComponent<Interactable_Egg>().GetLiquid();
                }

                break;
            case ToolTypes.Cureband:
                break;
        }
    }
    //REALIZA UN OverlapSphere PARA BUSCAR UN OBJETO DE TOOL SYSTEM, ASI SE COLOCA LA HERRAMIENTA ACTUAL SOBRE EL RECEPTOR.
    private void CheckToolTriggerPosition()
    {
        // Within 0.5 of the drop point, a creator takes the tool; two creators in range would both
        // get it.
        Collider[] cols = Physics.OverlapSphere(transform.position, 0.5f);
        foreach(Collider coll in cols)
        {
            if(coll.tag == "Creature_Creator")
            {
                coll.GetComponent<Creature_Creator_System>().SetupNewTool(toolClass, gameObject);
            }
        }
    }

    public enum ToolTypes
    {
        Egg,
        Hammer,
        Syringe,
        Cureband
    };
}
