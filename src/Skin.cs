/*
 * Asset describing one skin, whose unlock and selection state persist in PlayerPrefs.
 */
using UnityEngine;


[CreateAssetMenu(menuName = "Create Skin", fileName = "New Skin")]
public class Skin : ScriptableObject {
    public Sprite Icon;
    public bool IsPreunlocked;
    public int Coins;
    public int Index;
    public bool IsUnlocked {
        get {
            if (IsPreunlocked) return true;
            else return (PlayerPrefs.GetInt(name + "IsUnlocked", 0) == 1);
        }
        // Keyed by the asset name. Assigning false writes nothing, so an unlocked skin stays
        // unlocked.
        set {
            if (value) {
                PlayerPrefs.SetInt(name + "IsUnlocked", 1);
            }
        }
    }


    public bool IsSelected() {
        // One shared key holds the chosen Index; with none saved, the skin at index 0 counts as
        // selected.
        return PlayerPrefs.GetInt("Selected", 0) == Index;
    }
    public void Select() {
        PlayerPrefs.SetInt("Selected", Index);
    }
}
