using UnityEngine;
[System.Serializable]

/*Objeto serializable para crear la lista de los objetos comprables en el juego
 * 
 */
public class HM_Item
{
	public bool isPremium = false;			//bool para mostrar(o no) el texto de no disponible
	public bool unlockable = false;			//bool para mostrar el texto de bloqueado
	public bool accumulated = false;		//bool para saber si se puede acumular(añadir en la lista de acumulados)
	public string nameId = string.Empty;	//Nombre del objeto, se usara como referencia para los codigos
	public int cost = 0;					//precio de compra
	/// <summary>
	/// For accumulated items this is charged per unit; for eggs the first costs 10 and later ones
	/// cost more.
	/// </summary>
	public int unitCost = 0;				//precio por acumulado en el caso de los huevos solo (el primero de huevos es 10(unit) 2,4,6,8 cost)
	public Sprite sprIcon;					//Sprite del objeto para la tienda
	public int requiredLevel;				//nivel para desbloquear el objeto (cuando el player llega a es level automaticamente se desbloquea)

	/// <summary>
	/// ITEM NORMAL, BASICO
	/// </summary>
	/// <param name="name">NOMBRE linkeado para todos los sitios</param>
	/// <param name="cost">COST de compra</param>
	/// <param name="sprIcon">ICON de la tienda</param>
	/// <param name="requiredLevel">Si es necesario es level(0 solo si no requiere level)</param>
	public HM_Item(string name, int cost, Sprite sprIcon, int requiredLevel) {
		nameId = name;
		this.cost = cost;
		this.sprIcon = sprIcon;
		this.requiredLevel = requiredLevel;
		
	}

	/// <summary>
	/// Always marked accumulated, so each purchase appends to the stacked list instead of the owned
	/// list.
	/// </summary>
	public HM_Item( string name, int cost, int unitCost, Sprite sprIcon, int requiredLevel, bool unlockable ) {
		this.unlockable = unlockable;
		accumulated = true;
		nameId = name;
		this.cost = cost;
		this.unitCost = unitCost;
		this.sprIcon = sprIcon;
		this.requiredLevel = requiredLevel;
	}

	/// <summary>
	/// Premium item: no level requirement and isPremium is set.
	/// </summary>
	public HM_Item( string name, int cost, Sprite sprIcon ) {
		nameId = name;
		this.cost = cost;
		this.sprIcon = sprIcon;
		isPremium = true;


	}

	/// <summary>
	/// The fourth argument only selects this overload; cost goes into unitCost and cost stays 0.
	/// </summary>
	public HM_Item( string name, int cost, Sprite sprIcon, string NULL  ) {
		requiredLevel = 0;
		accumulated = true;
		nameId = name;
		this.cost = 0;
		this.unitCost = cost;
		this.sprIcon = sprIcon;
	}

	public void SetPremiumItem() {
		isPremium = true;
	}
}
