/*
 * Builds the shop catalogue on construction as category lists of HM_Item, each loading its shop
 * sprite from Resources under its own name. GetAllList joins five of these lists, leaving liquids
 * out, into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/*
 * clase de reresto de references que se referenciara en game manager
 */
public class Items_Manager
{
    public List<HM_Item> liquids = new List<HM_Item>();
    public List<HM_Item> eggs = new List<HM_Item>();
    public List<HM_Item> weapons = new List<HM_Item>();
    public List<HM_Item> farmItems = new List<HM_Item>();
    public List<HM_Item> cloths = new List<HM_Item>();
    public List<HM_Item> specialItems = new List<HM_Item>();

    public Items_Manager() {
        CreateItems();
    }

    /// <summary>
    /// metodo para crear una lista de todos los items creados para poder filtrarlos 
    /// despues por haveValue =true y mostrarlos en campo
    /// </summary>
    /// <returns></returns>
    public List<HM_Item> GetAllList() {
        // A new list on every call, so adding or removing entries leaves the category lists alone,
        // though the HM_Item objects are shared.
        List<HM_Item> items = new List<HM_Item>();
        items.AddRange( eggs );
        items.AddRange( weapons );
        items.AddRange( farmItems );
        items.AddRange( cloths );
        items.AddRange( specialItems );

        return items;
        
    }




    /// <summary>
    /// Metodo para crear todos los items con la lista de prioridad
    /// </summary>
    void CreateItems() {
        // The overload with a trailing string marks each liquid as accumulated, with cost 0 and
        // unit cost 5; the string itself is unused.
        liquids.Add(new HM_Item("HM_Liquid2", 5, Resources.Load<Sprite>("Sprites/Shop/HM_Liquid2"), "NULL"));
        liquids.Add(new HM_Item("HM_Liquid3", 5, Resources.Load<Sprite>("Sprites/Shop/HM_Liquid3"), "NULL"));
        liquids.Add(new HM_Item("HM_Liquid4", 5, Resources.Load<Sprite>("Sprites/Shop/HM_Liquid4"), "NULL"));

        // The three-argument overload flags these as premium, with required level 0.
        specialItems.Add(new HM_Item("HM_ExtraCoins", 1, Resources.Load<Sprite>("Sprites/Shop/HM_ExtraCoins")));
        specialItems.Add(new HM_Item("HM_Patreon", 3, Resources.Load<Sprite>("Sprites/Shop/HM_Patreon")));
        specialItems.Add(new HM_Item("HM_ADS", -5, Resources.Load<Sprite>("Sprites/Shop/HM_ADS")));

        // Six-argument overload: accumulated eggs, e.g. HM_Egg1 costs 10, unit cost 0, needs level
        // 1.
        eggs.Add(new HM_Item("HM_Egg1", 10, 0, Resources.Load<Sprite>("Sprites/Shop/HM_Egg1"), 1, true));
        eggs.Add(new HM_Item("HM_Egg2", 40, 2, Resources.Load<Sprite>("Sprites/Shop/HM_Egg2"), 4, true));
        eggs.Add(new HM_Item("HM_Egg3", 60, 2, Resources.Load<Sprite>("Sprites/Shop/HM_Egg3"), 6, true));
        eggs.Add(new HM_Item("HM_Egg4", 80, 2, Resources.Load<Sprite>("Sprites/Shop/HM_Egg4"), 8, true));
        eggs.Add(new HM_Item("HM_Egg5", 1, 2, Resources.Load<Sprite>("Sprites/Shop/HM_Egg5"), 0, true));
		// Last() is HM_Egg5, added just above, so it becomes premium while staying accumulated.
		eggs.Last().SetPremiumItem();

        weapons.Add( new HM_Item( "HM_Weapon1", 10, Resources.Load<Sprite>( "Sprites/Shop/HM_Weapon1" ), 1 ) );
        weapons.Add( new HM_Item( "HM_Weapon2", 40, Resources.Load<Sprite>( "Sprites/Shop/HM_Weapon2" ), 2 ) );
        // Weapons 3, 4 and 6 use the accumulated overload with unlockable false.
        weapons.Add(new HM_Item("HM_Weapon3", 999, 5, Resources.Load<Sprite>("Sprites/Shop/HM_Weapon3"), 3, false));
        weapons.Add(new HM_Item("HM_Weapon4", 999, 10, Resources.Load<Sprite>("Sprites/Shop/HM_Weapon4"), 3, false));
        weapons.Add(new HM_Item("HM_Weapon6", 999, 6, Resources.Load<Sprite>("Sprites/Shop/HM_Weapon6"), 6, false));
        weapons.Add(new HM_Item("HM_Weapon7", 50, Resources.Load<Sprite>("Sprites/Shop/HM_Weapon7"), 8));
    }

}
