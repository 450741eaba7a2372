using UnityEngine;



/// <summary>
/// Forwards pain hits on one body part to the creature on the main mesh.
/// </summary>
public class Creature_Part : MonoBehaviour
{
    private GameObject mainMesh;


    /// <summary>
    /// DETERMINA EL OBJETO PARA DETERMINAR EL DAÑO QUE PROVOQUE.
    /// </summary>
    public void SetMainMesh(GameObject mainMesh)
    {
        // Must be set before any pain hit, since PainTime reads the creature from this object.
        this.mainMesh = mainMesh;
    }
    /// <summary>
    /// SE DETERMINA CUANDO ENTRA UN OBJETO, MAS QUE NADA SER TRATA DE LETALIDAD Y COLISIONES.
    /// </summary>
    private void OnTriggerEnter(Collider coll)
    {
        //SI BL OBJETO ES UNA ZONA DE DOLOR... 
        if (coll.gameObject.tag == "Pain")
        {
            //SE EJECUTA LA RUTINA DE TORTURAR A LA CRIATURA.
            PainTime(transform.position);
        }
    }



    /// <summary>
    /// SE EJECUTA CUANDO ENTRA UN OBJETO DE DOLOR RECONOCIBLE.
    /// </summary>
    public void PainTime(Vector3 fleshPos)
    {
        //SE DA INFORMACION AL OBJETO PRINCIPAL DE QUE SE TRATA DE UN ATAQUE LETAL PARA ACTUALIZAR EL LIFEBAR Y EL WOUND.
        mainMesh.GetComponent<Creature>().GetHitInBodyPart();
        //2 DE 10, TIENE PROBABILIDAD DE QUE APAREZCA SANGRE AL RECIBIR UNHIT DE UN OBJETO.
        int rand = Random.Range(1, 11);
        // Range(1, 11) yields 1 to 10, so values 1 and 2 pass: a 2 in 10 chance of blood.
        if(rand < 3)
        {
            //SE INVOCA UN PREFAB DE SANGRE EN LA POSICION RECIBIDA.
            GameObject tempPF = Resources.Load("Prefabs/PF_Blood") as GameObject;
            // Blood keeps the prefab's own rotation and only takes the hit position.
            Instantiate(tempPF, fleshPos, tempPF.transform.rotation);
        }
    }
}
