/*
 * Shop button for one Skin. SetSkin fills in the icon, price and lock state. A click selects an
 * unlocked skin, or buys it when the saved balance covers the price, then passes the choice to
 * ShopSkin.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour
{
    public Image ImageIcon;
    public GameObject Unlocked;
    public GameObject locked;
    public Text coins;
    public Skin data;
    public ShopSkin shopskin;

    private void Start()
    {
        shopskin = GameObject.Find("ShopPanel").GetComponent<ShopSkin>();
    }

    public void UpdateSkin()
    {
        ImageIcon.sprite = data.Icon;
        coins.text = data.Coins + "$";
        // Only switches to the unlocked look; the locked look comes from the prefab's initial
        // state.
        if(data.IsUnlocked)
        {
            Unlocked.SetActive(true);
            locked.SetActive(false);
        }
    }
    public void SetSkin(Skin Data)
    {
        data = Data;
        UpdateSkin();
    }

    public void SelectOnclick()
    {
        Debug.Log(shopskin.Coins);
        Debug.Log(data.Coins);
        if (data.IsUnlocked)
        {
            data.Select();
            shopskin.Select(this);
        }
        else {
            if (shopskin.Coins >= data.Coins)
            {
                Debug.Log("刷卡成功");
                // Deducts the price from the saved balance before unlocking and selecting; a
                // balance of 150 and a price of 100 saves 50.
                shopskin.Coins -= data.Coins;
                shopskin.UpdateCoins();
                data.IsUnlocked = true;
                UpdateSkin();
                data.Select();
                shopskin.Select(this);
            }
            else {
                Debug.Log("先生您这张卡也没钱");
            }
        }
    }
}
