/*
 * Displays one shop card and relays taps back to Shop_CanvasManager. SetItemValues stores the item
 * data and sets which labels, checks and lock show, based on the bought, buyable, premium and cost
 * flags, with later rules overriding earlier ones. SetItemToInfoHolder then sends the stored data,
 * with a first-time flag it derives, to the manager object's ShowInfoInDetail.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Item : MonoBehaviour
{
    
    [Header("GameObjects")]
    public GameObject highLight;
    public GameObject titleText;
    public GameObject moneyText;
    public GameObject iconHolder;
    public GameObject lockIcon;
    public GameObject buyCheck;
    public GameObject buyCheck_Premium;
    [Header("Lower")]
    public GameObject usd_PriceHolder;
    public GameObject usd_MoneyText;
    public GameObject priceHolder;
    public GameObject msjHolder;
    public GameObject msjHolderText;
    public GameObject amountHolder;
    
    /// <summary>
    /// Stored by SetItemValues and read back by SetItemToInfoHolder; currentManager is the object
    /// holding the Shop_CanvasManager.
    /// </summary>
    GameObject currentManager;
    int cost;
    Sprite iconSpr;
    string title;
    string details;
    string itemId;
    bool isBuyed;
    bool canBeBuyed;
    bool isAccumulated;
    bool isUnlockable;
    bool isPremium;
    public void HighlightSystem(bool enable)
    {
        highLight.SetActive(enable);
    }
    public void SetItemValues(string title, string details, int cost, Sprite icon, GameObject currentManager, bool isBuyed,bool canBeBuyed,string itemId, bool isAccumulated, int amount, bool isUnlockable, bool isPremium, bool premiumCanvas)
    {
        this.isPremium = isPremium;
        this.isUnlockable = isUnlockable;
        this.isAccumulated = isAccumulated;
        this.itemId = itemId;
        this.currentManager = currentManager;
        this.title = title;
        this.details = details;
        this.cost = cost;
        this.isBuyed = isBuyed;
        this.canBeBuyed = canBeBuyed;
        titleText.GetComponent<Text>().text = title;
        moneyText.GetComponent<Text>().text = cost.ToString();
        this.iconSpr = icon;
        iconHolder.GetComponent<Image>().sprite = icon;
        // Bought accumulated items keep their price and show the owned count, for example "3/∞".
        // Bought one-off items show BUYED and stop being buyable.
        if (isBuyed)
        {
                //Mensaje Cuando está comprado...
            if (isAccumulated)
            {
                priceHolder.SetActive(true);
                amountHolder.SetActive(true);
                amountHolder.GetComponent<Text>().text = amount.ToString() + "/∞";
                if (isPremium)
                {
                    buyCheck_Premium.SetActive(true);
                }
            }
            else
            {

                msjHolder.SetActive(true);
                msjHolderText.GetComponent<Text>().text = GameManager.GetStringFromLanguage("BUYED");
                if (isPremium)
                {
                    buyCheck_Premium.SetActive(true);
                }
                else
                {
                    buyCheck.SetActive(true);
                }
                this.canBeBuyed = false;
            }
        }
        else
        {
            // Unbought items that cannot be bought are drawn locked and dimmed. Buyable premium
            // items with a positive cost show a USD price, so a cost of 5 shows "4.99 Usd"; other
            // buyable items show the coin price.
            if (canBeBuyed == false)
            {
                lockIcon.SetActive(true);
                msjHolder.SetActive(true);
                msjHolderText.GetComponent<Text>().text = GameManager.GetStringFromLanguage("LOCKED");
                GetComponent<CanvasGroup>().alpha = 0.9f;
                highLight.GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);
            }
            else
            {
                if (isPremium)
                {
                    if (cost > 0)
                    {
                        usd_PriceHolder.SetActive(true);
                        usd_MoneyText.GetComponent<Text>().text = (cost - 0.01f).ToString("F2") + " Usd";
                    }
                }
                else
                {
                    priceHolder.SetActive(true);
                }
            }
            
        }
        // On the money tab a bought item shows BUYED with the premium check, hiding the price and
        // count set above.
        if (isBuyed && premiumCanvas == true)
        {
            priceHolder.SetActive(false);
            amountHolder.SetActive(false);
            msjHolder.SetActive(true);
            msjHolderText.GetComponent<Text>().text = GameManager.GetStringFromLanguage("BUYED");
            buyCheck_Premium.SetActive(true);
            this.canBeBuyed = false;
        }
        // Applied last, so a cost of zero or less shows FREE over any price label.
        if (cost <= 0)
        {
            usd_PriceHolder.SetActive(false);
            priceHolder.SetActive(false);
            msjHolder.SetActive(true);
            msjHolderText.GetComponent<Text>().text = GameManager.GetStringFromLanguage("FREE");
        }

    }
    /// <summary>
    /// Acts only while this card is not highlighted, so repeat taps on the selected card do nothing
    /// until ShowInfoInDetail for another card turns its highlight off.
    /// </summary>
    public void SetItemToInfoHolder()
    {
        if (highLight.activeInHierarchy == false)
        {
            HighlightSystem(true);
            // firstTimeBought is false for bought items and for unbought accumulated items that
            // are not unlockable. The manager then adds those to the accumulated count instead of
            // the bought list.
            bool firstTimeBought = true;

            if (isBuyed)
            {
                firstTimeBought = false;
            }
            else
            {
                if(isAccumulated && isUnlockable == false)
                {
                    firstTimeBought = false;
                }
            }
            
            currentManager.GetComponent<Shop_CanvasManager>().ShowInfoInDetail(title, details, cost, iconSpr, this.gameObject, canBeBuyed, itemId, firstTimeBought, isPremium);
        }
    }
}
