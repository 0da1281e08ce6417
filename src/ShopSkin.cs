/*
 * Builds the skin shop: a button is spawned for each Skin asset, and the saved selection is marked
 * by moving Selector onto its button and showing the matching shoe object. The coin balance kept
 * in PlayerPrefs is shown in coinstext and is spent or raised through the Coins property.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopSkin : MonoBehaviour {
    public GameObject ButtonPerfab;
    public Transform Selector;
    public Transform ShopContent;
    public Skin[] Skins;
    public int coins = 1;
    public Text coinstext;
    public GameObject[] shoe;
    /// <summary>
    /// The balance lives in PlayerPrefs under "coins" and reads as 1 when nothing is saved. Each
    /// assignment saves the new value at once.
    /// </summary>
    public int Coins {
        get {
            return PlayerPrefs.GetInt("coins", 1);
        }
        set {
            coins = value;
            PlayerPrefs.SetInt("coins", coins);
        }
    }

    private void Awake() {
        for (int i = 0; i < Skins.Length; i++) {
            var obj = Instantiate(ButtonPerfab, ShopContent).GetComponent<SkinButton>();
            obj.SetSkin(Skins[i]);
            if (Skins[i].IsSelected()) {
                Select(obj);
            }
        }
        coinstext.text = Coins + "$";
    }

    public void Select(SkinButton skinButton) {
        Selector.parent = skinButton.transform;
        Selector.localPosition = Vector3.zero;
        Selector.localScale = Vector3.one;
        Debug.Log("选择:" + PlayerPrefs.GetInt("Selected", 0));
        // Only the shoe at the saved selected index stays active; for example, Selected 2 shows
        // shoe[2] and hides the rest.
        for (int i = 0; i < shoe.Length; i++) {
            shoe[i].SetActive(false);
            if (PlayerPrefs.GetInt("Selected", 0) == i) {
                shoe[i].SetActive(true);
            }
        }
    }

    public void UpdateCoins() {
        coinstext.text = Coins + "$";
    }

    //获得金币的广告事件
    public void coins100() {
        UnityAdsManager.ShowVideo(1);
    }
    //奖励
    public void watchadReward() {
        // Reads the saved balance and stores it plus 100, so 40 becomes 140.
        Coins += 100;
        Debug.Log("当前金币：" + PlayerPrefs.GetInt("coins", 0));
        UpdateCoins();
    }
}
