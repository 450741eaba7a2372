using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for grabbable, throwable objects: grab and drop, reset or removal in the delete zone, and
/// breaking by impacts.
/// </summary>
public class Interactable_Object : MonoBehaviour
{
    private bool canGetGrabed = true;
    public AudioManager.ObjectTypes objectType;
    public bool canRestore;
    public GameObject moveRoot;
    public float moveHeight;
    public bool haveMoveHud;
    private Animator anim; public Animator Anim { get { return anim; } set { anim = value; } }
    private bool onMove; public bool OnMove { get { return onMove; } set { onMove = value; } }
    private AudioSource audioSource;
    public AudioSource AudioSource { get { return audioSource; } set { audioSource = value; } }
    public bool CanGetGrabed { get { return canGetGrabed; } set { canGetGrabed = value; } }

    //DESTROY SYSTEM VARIABLES
    private Vector3 initialPosition;
    private Quaternion initialRotation;
    public float objectHealth;
    private int damageMultiplier = 10;
    private Vector3 startPosition;
    private Quaternion startRotation;
    public string restoreID = string.Empty;

    /// <summary>
    /// SE EJECUTA AL SER LLAMADO POR PRIMERA VEZ.
    /// </summary>
    private void Start()
    {
        startPosition = transform.position;
        startRotation = transform.rotation;
        // The audio source is added at runtime, so sounds fail if called before Start.
        AudioSource = gameObject.AddComponent<AudioSource>(); 
        initialPosition = transform.position;
        initialRotation = transform.rotation;
        if (GetComponent<Animator>() != null)
        {
            anim = GetComponent<Animator>();
        }
        // Starts a loop that runs for the object's whole life and keeps the recent movement up to
        // date for throws.
        StartCoroutine(CalculateDragDirection());
    }
    /// <summary>
    /// SE EJECUTA CUANDO EL JUGADOR AGARRA EL OBJETO
    /// </summary>
    public virtual GameObject SetGrabMode()
    {
        OnMove = true;
        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<Collider>().isTrigger = true;
        // A move root, if set, follows the player instead of this object.
        if(moveRoot != null)
        {
            return moveRoot;
        }
        else
        {
            return gameObject;
        }
    }
    /// <summary>
    /// SE EJECUTA CUANDO EL JUGADOR DROPEA EL OBJETO.
    /// </summary>
    public virtual void Drop()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GetComponent<Collider>().isTrigger = false;
        OnMove = false;
    }

    /// <summary>
    /// SE EJECUTA CUANDO EL JUGADOR FINALMENIET SUELTA EL OBJETO, DEBE TENER UN VALOR MAYOR QUE CERO PARA NO AFECTAR A UN DROP NORMAL.
    /// </summary>
    public void AddMoveForce()
    {
        // Throw impulse from the latest sampled movement; a still object gets zero force, so a
        // plain drop stays as it is.
        GetComponent<Rigidbody>().AddForce(dragDirection, ForceMode.Impulse);
    }
    
    /// <summary>
    /// CALCULA LA DIRECCION A LA QUE DEBE MOVERSE EL OBJETO.
    /// </summary>
    Vector3 dragDirection;
    IEnumerator CalculateDragDirection()
    {
        //GUARDA LA POSICION DE LA MESH ANTES.
        Vector3 startPosInTime = transform.position;
        //ESPERA 0.01 SEGUNDOS Y COMPARA LUEGO SU POSICION
        yield return new WaitForSeconds(.01f);
        // Moved distance over 0.01 s times 5; moving 0.02 units gives an impulse of 0.1 along the
        // movement.
        dragDirection = transform.position - startPosInTime;
        dragDirection *= 5f;
        // Restarts itself, sampling about every 0.01 s for as long as the object lives.
        StartCoroutine(CalculateDragDirection());
    }
    /// <summary>
    /// ESTA FUNCION SE DEBE IMPLEMENTAR DONDE SE CREA UN OBJETO DESTRUCTIBLE Y EJECUTA ALGUNAS ANIMACIONES ANTES DE DESAPARECER.
    /// </summary>
    public virtual void BreakOrDestroyObject()
    {
        if (canGetGrabed)
        { Debug.Log("Objeto " + gameObject.name + " destruido."); }
    }


    /// <summary>
    /// EL COLLIDER ESTA IMPLEMENTADO EN TODOS LOS OBJETOS LANZABLES, SIRVE PARA SABER SI SE RESTAURAN O DESTRUYEN.
    /// </summary>
    private void OnTriggerEnter(Collider collision)
    {
        //SI EL OBJETO COLISIONA CON LA CAJA...
        if (collision.transform.tag == "Delete_Space")
        {
            //SE RESTAURA LA POSICION DEL OBJETO.
            if (canRestore)
            {
                // Objects with a restore ID go back through the item list; the others jump to
                // where they started.
                if (restoreID.Length >= 1)
                {
                    Items_ParseUtility.DeleteUsedItemFromList(restoreID);
                } else
                {
                    // Kinematic while teleporting so physics does not fight the move; the velocity
                    // is cleared so it does not fly on.
                    GetComponent<Rigidbody>().isKinematic = true;
                    GetComponent<Rigidbody>().velocity = Vector3.zero;
                    transform.position = startPosition;
                    transform.rotation = startRotation;
                    GetComponent<Rigidbody>().isKinematic = false;
                }
            }
            //SE DESTRUYE COMO OBJETO DEFINITIVAMENTE.
            else
            {
                // An egg lost in the zone must also leave the saved bowl list.
                if (objectType == AudioManager.ObjectTypes.Egg)
                {
                    string eggId = this.GetComponent<Interactable_Egg>().eggClass.ToString();
                    Items_ParseUtility.DeleteBowlEggFromSystem(eggId);
                    Debug.Log("Destruccion de huevo de id = " + eggId);
                }
                Debug.Log("Se elimino por completo el objeto " + gameObject.name);
                Destroy(gameObject);
            }
        }
    }
    /// <summary>
    /// SE COMPRUEBA LA ROTURA DE UN OBJETO, TAMBIEN PROPIO DE OBJETOS LANZABLES QUE TENGAN IMPLEMENTADO EL OBJECT HEALTH.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        //SE COMPRUEBA SI LA VELOCIDAD DEL OBJETO ES ALTA, PARA QUE NO SE ROMPA 
        if(collision.relativeVelocity.magnitude >= 1f && onMove == false)
        {
            // Only hits at 1 or more relative speed while not held make sound or do damage.
            PlayAudioForAction(AudioManager.SoundTypes.Hit, false);
            //SI EL OBJETO SE PUEDE ROMPER...
            if (objectHealth != 0)
            {
                //RESTA SU VIDA CON EL MULTIPLICADOR DE VIDA ASIGNADO
                if (objectHealth - damageMultiplier > 0) //DAÑO NORMAL
                {
                    objectHealth -= damageMultiplier;
                }//DESTRUCCION
                else
                {
                    objectHealth = 0;
                    BreakOrDestroyObject();
                }
            }
        }
    }
    public void PlaySpecificAudioFromId(string objectId)
    {
        AudioClip a = GameObject.FindWithTag("GameController").GetComponent<AudioManager>(). GetSoundFromObjectId(objectId);
        if (a != null)
        {
            AudioSource.PlayOneShot(a);
        }
    }
    public void PlayAudioForAction(AudioManager.SoundTypes soundClass, bool canPlay)
    {
        AudioClip a = GameObject.FindWithTag("GameController").GetComponent<AudioManager>().GetSoundFromObjectType(objectType, soundClass);
        if (a != null)
        {
            // Sounds play only while grabbable, unless the caller forces them.
            if (CanGetGrabed || canPlay)
            {
                AudioSource.PlayOneShot(a);
            }
        }
    }
    /// <summary>
    /// NO SE USA, PERO RESTAURA LA POSICION DEL OBJETO.
    /// </summary>
    private void RestoreObjectPosition()
    {
        GetComponent<Rigidbody>().isKinematic = true;
        transform.position = new Vector3(initialPosition.x, initialPosition.y + 1.0f, initialPosition.z);
        transform.rotation = initialRotation;
        GetComponent<Rigidbody>().isKinematic = false;
    }
}
