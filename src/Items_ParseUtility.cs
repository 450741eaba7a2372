using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/*Clase estática y abstracta que libera al game manager  de los strings cancerigenos
 * 
 * 
 * */
public class Items_ParseUtility {

    public static void AddPersonalWeapon(string stringValue) { GameManager.AddPersonalWeapon("/" + stringValue); }

    public static void AddNewUsedItem(string stringValue) { GameManager.AddUsedItem("/" + stringValue); }




    public static void DeleteUsedItemFromList( string stringValue ) {
        string currentUsedItems = GameManager.GetCurrentUsedItems();
        // RemoveEmptyEntries ignores leading, trailing and doubled slashes.
        string[] itemsUsed = currentUsedItems.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);
        bool haveContains = false;
        string newString = string.Empty;

        for ( int i = 0; i < itemsUsed.Length; i++ ) {
            // Only the first matching entry is dropped, so one stacked copy is removed per call;
            // if none matches the list is rewritten unchanged.
            if ( itemsUsed[i].Contains( stringValue ) ) {
                if ( !haveContains ) {
                    haveContains = true;
                } else { newString += itemsUsed[i] + "/"; }
            } else { newString += itemsUsed[i] + "/"; }
        }
        // The rebuilt list ends with a slash instead of starting with one, for example
        // "HM_Egg2/HM_Egg3/".
        GameManager.SetUsedItems( newString );
    }

    public static void AddCurrentBuyItem(string stringValue) { GameManager.AddBuyedItem("/" + stringValue); }

    public static void AddAccumulatedItem(string stringValue) {
        GameManager.AddAccumulatedItem("/" + stringValue);
    }

    public static bool CheckCurrentBuyItem(string stringValue) {
        // Substring match: "HM_Weapon1" also matches an owned "HM_Weapon10".
        if (GameManager.GetCurrentBuyItems().Contains(stringValue)) { return true; } else { return false; }
    }

    public static bool CheckIfObjectIsBeingUsed( string stringValue ) {
        if ( GameManager.GetCurrentUsedItems().Contains( stringValue ) ) { return true; } else { return false; }
    }

    /// <summary>
    /// Devuelve un entero que es el item de un String similar (CUENTA SOLO LOS DIFERENTES, 
    /// no cuenta si hay igualitico uno con otro)
    /// </summary>
    /// <param name="itemName">string que ayuda a identificar lo que sea igual</param>
    /// <returns>int de diferencia</returns>
    public static int GetAmountItemsByName(string itemName) {
        string currentBuyItems = GameManager.GetCurrentBuyItems();
        List<HM_Item> childs = new List<HM_Item>();
        List<HM_Item> itemList = new List<HM_Item>();

        // Any other name leaves itemList empty, so every match resolves to null and the count is
        // at most one.
        switch (itemName) {
            case "Weapon":
                itemList = GameManager.items.weapons;
                break;
            case "Item":
                itemList = GameManager.items.farmItems;
                break;
            case "Egg":
                itemList = GameManager.items.eggs;
                break;
        }

        string[] itemsBuyed = currentBuyItems.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach ( var item in itemsBuyed ) {
            // Filters on category text such as "Egg" within the id before looking it up.
            if (item.Contains( itemName ) ) {
                HM_Item itemReference = GetItemReferenceInListByStringId( item, itemList );
                // Counts distinct items; ids not in the catalogue all become null and count
                // together as one.
                if ( !childs.Contains( itemReference ) ) {
                    childs.Add( itemReference );
                }
            } 
        }
        return childs.Count;
    }


    public static int GetAmountOfItem(string stringValue) {
        
        int numberOfItem = 0;
        string accumulatedListItems = GameManager.GetCurrentAccumulatedItems();
        string[] itemsAccumulated = accumulatedListItems.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);
        foreach (string item in itemsAccumulated) {
            // Substring match: one entry per stacked copy, for example "/HM_Egg2/HM_Egg2" gives 2
            // for "HM_Egg2".
            if (item.Contains(stringValue)) {
                numberOfItem += 1;
            } 
        }
        return numberOfItem;
    }

    /// <summary>
    /// devuelve el tamaño de la lista de huevos de scena
    /// </summary>
    /// <returns></returns>
    public static int GetAmountOfEggsInBowl() {
        string currentEggsInBowl = GameManager.GetCurrentEggsInBowl();
        string[] eggsInBowl = currentEggsInBowl.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);
        return eggsInBowl.Length;
    }

    /// <summary>
    /// añade un nuevo huevo a la lista de huevos de esta scena
    /// </summary>
    /// <param name="stringValue"></param>
    public static void AddNewEggInBowl(string stringValue) {
        GameManager.AddEggInBowl("/" + stringValue);
    }

    public static void DeleteAccumulatedItem(string stringValue) {
        string accumulatedListItems = GameManager.GetCurrentAccumulatedItems();
        string[] itemsAccumulated = accumulatedListItems.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);
        
        bool haveContains = false;
        string newString = string.Empty;

        for (int i = 0; i < itemsAccumulated.Length; i++) {
            
            if (itemsAccumulated[i].Contains(stringValue)) {
                
                if (!haveContains) {
                    haveContains = true;
                } else { newString += itemsAccumulated[i] + "/"; }
            } else { newString += itemsAccumulated[i] + "/"; }
        }
        
        GameManager.SetAccumulatedItem(newString);
    }

    /// <summary>
    /// borra un objeto de la lista de scena del bowlManager
    /// </summary>
    /// <param name="stringValue"></param>
    public static void DeleteBowlEggFromSystem(string stringValue) {
        string eggBowlListItems = GameManager.GetCurrentEggsInBowl();
        string[] itemBowlEggs = eggBowlListItems.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

        bool haveContains = false;
        string newString = string.Empty;

        for (int i = 0; i < itemBowlEggs.Length; i++) {

            if (itemBowlEggs[i].Contains(stringValue)) {

                if (!haveContains) {
                    haveContains = true;
                } else { newString += itemBowlEggs[i] + "/"; }
            } else { newString += itemBowlEggs[i] + "/"; }
        }

        GameManager.SetCurrentEggsInBowl(newString);
    }


    public static void DeleteWeaponFromPersonalList( string stringValue ) {
        string weaponPersonalList = GameManager.GetPersonalWeapons();
        string[] itemsWeaponsPersonal = weaponPersonalList.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

        bool haveContains = false;
        string newString = string.Empty;

        for ( int i = 0; i < itemsWeaponsPersonal.Length; i++ ) {

            if ( itemsWeaponsPersonal[i].Contains( stringValue ) ) {

                if ( !haveContains ) {
                    haveContains = true;
                } else { newString += itemsWeaponsPersonal[i] + "/"; }
            } else { newString += itemsWeaponsPersonal[i] + "/"; }
        }

        GameManager.SetPersonalWeapons( newString );
    }

    /// <summary>
    /// Metodo para devolver la lista de las armas que tiene el player con el fomento inicialmente se carga el HM_Weapon1 en el GM
    /// </summary>
    /// <returns>lista de armas</returns>
    public static List<HM_Item> GetPersonalWeapons() {
        List<HM_Item> childs = new List<HM_Item>();

        string currentItemBuyInStore = GameManager.GetPersonalWeapons();
        List<HM_Item> itemList = GameManager.items.weapons;

        string[] itemsBuyed = currentItemBuyInStore.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach ( var item in itemsBuyed ) {
                // Ids not in the weapon catalogue add a single null entry to the result.
                HM_Item itemReference = GetItemReferenceInListByStringId( item, itemList );
                if ( !childs.Contains( itemReference ) ) {
                    childs.Add( itemReference );
                }
            
        }
        return childs;
    }


    /// <summary>
    /// optimizado para mobile, que solo pida el ID=nombre y la busqueda ya la mirara por nombre
    /// para estar seguros de que no existe a cada rato camvio de nombre...
    /// </summary>
    /// <param name="itemName"></param>
    /// <param name="searchList"></param>
    /// <returns></returns>
    public static HM_Item GetItemReferenceInListByStringId( string itemName, List<HM_Item> searchList ) {
        int id = 0;
        bool exitThis = false;
        HM_Item item = null;

        // Exact name match, unlike the Contains checks; returns null when nothing matches.
        while ( id < searchList.Count && !exitThis ) {
            if ( searchList[id].nameId == itemName ) {
                exitThis = true;
                item = searchList[id];
            }
            id++;
        }

        return item;
    }

    /// <summary>
    /// metodo para traer items en la lista que estan comprados con GC
    /// </summary>
    /// <param name="itemName"></param>
    /// <returns></returns>
    public static List<HM_Item> GetBuyedItemsByName(string itemName) {
        string currentItemBuyInStore = string.Empty;
        List<HM_Item> childs = new List<HM_Item>();
        List<HM_Item> itemList = new List<HM_Item>();

        switch (itemName) {
            case "Weapon":
                itemList = GameManager.items.weapons;
                // Weapons can be owned or stacked, so both lists are joined; the extra slash is
                // dropped by the split.
                currentItemBuyInStore = GameManager.GetCurrentBuyItems() + "/" + GameManager.GetCurrentAccumulatedItems();
                break; 
            case "Item":
                itemList = GameManager.items.farmItems;
                currentItemBuyInStore = GameManager.GetCurrentBuyItems();
                break;
            case "Egg":
                itemList = GameManager.items.eggs;
                // Eggs are read only from the stacked list, even though HM_Egg1 is in the default
                // owned list.
                currentItemBuyInStore = GameManager.GetCurrentAccumulatedItems();
                break;

        }

        string[] itemsBuyed = currentItemBuyInStore.Split(new string[] { "/" }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach (var item in itemsBuyed) {
            if (item.Contains(itemName)) {
                HM_Item itemReference = GetItemReferenceInListByStringId(item, itemList);

                if (!childs.Contains(itemReference)) {
                    childs.Add(itemReference);

                }
                    }

        }






        return childs;
    }


    /// <summary>
    /// Carga dinamica del CONTENT_HEIGHT
    /// </summary>
    /// <param name="elementCount">cuenta de los elementos en la lista</param>
    /// <returns></returns>
    public static float CalculateContentHeight( int elementCount, int itemsByRow, int UpperPadding, int itemSize, int itemPadding ) {
        //soluciona el problema de 0.03 de cuenta de elementos en lista, si te pasas"redondea"
        int rowNumber = Mathf.CeilToInt( ( float ) elementCount / itemsByRow );
        float rtn = UpperPadding +                  //para que cuadre con el principio precio
            ( itemSize * rowNumber ) +              //altura del elemento por renglon
            ( itemPadding * ( rowNumber - 1 ) );    //espacio vertical
        // Example: padding 20, size 100, 3 rows, gap 10 gives 20+300+20+150 = 490.
        rtn += 150;                                 //offset de cuadre
        return rtn;
    }
}
