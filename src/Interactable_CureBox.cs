using UnityEngine;

/// <summary>
/// Care box that never moves to the player itself; each grab spawns a new band and hands that over.
/// </summary>
public class Interactable_CureBox : Interactable_Tool
{
    /// <summary>
    /// VARIABLES
    /// </summary>
    GameObject currentCure;

    /// <summary>
    /// SE EJECUTA CUANDO SE AGARRA LA CAJA DE CURAS
    /// </summary>
    public override GameObject SetGrabMode()
    {
        //QUITA EL HUD DE RESALTADO
        SetFocusMode(false);
        //LE DA UNA FUERZA HACIA ARRIBA
        GetComponent<Rigidbody>().AddForce(new Vector3(0, Random.Range(0.9f, 1.5f), 0), ForceMode.Impulse);
        //LE DA UNA ROTACION AL ENTRAR EN MODO DE MOVIMIENTO.
        GetComponent<Rigidbody>().angularVelocity = new Vector3(Random.Range(-1.5f, 1.5f), Random.Range(-1.5f, 1.5f), Random.Range(-1.5f, 1.5f));
        //GUARDA UNA POSICION ARRIBA DE LA CAJA ACTUAL.
        Vector3 newPos = new Vector3(transform.position.x, transform.position.y + moveHeight, transform.position.z);
        //INSTANCIA ARRIBA DE ELLA LA CINTA QUE SE USA COMO KIT.
        GameObject newCureObj = Instantiate(Resources.Load("Prefabs/CureBand_Physics"), newPos, Quaternion.identity) as GameObject;
        //DEFINE COMO CINTA CENTRAL AL CHILD DE LA CINTA INSTANCIADA.
        currentCure = newCureObj.transform.GetChild(0).gameObject;
        //AGARRA LA CINTA INTERNA Y DEVUELVE SU ROOT PARA SER LLEVADO A LA POSICION DEL JUGADOR.
        GameObject cureRoot = currentCure.GetComponent<Interactable_Object>().SetGrabMode();
        //DEVUELVE EL PARENT DE LA CURA PARA QUE SEA EL EL QUE SIGA AL JUGADOR.
        return cureRoot;
    }
    /// <summary>
    /// SE EJECUTA CUANDO SE DROPEA ESTA CAJA
    /// </summary>
    public override void Drop()
    {
        // Null when the box was dropped without ever being grabbed.
        if(currentCure != null)
        {
            currentCure.GetComponent<Interactable_Object>().Drop();
            // The dropped band cannot be grabbed again; its parent removes it after the drop.
            currentCure.GetComponent<Interactable_Object>().CanGetGrabed = false;
            currentCure.transform.parent.GetComponent<CureBand_ParentDelete>().DeleteInTimeAfterDrop();
        }
    }
}
