// The start: does the engine's part for the shop scene. It builds the scene in code, loads it, then
// reads one command a line (taps and the Android activity's callbacks) and prints the shop after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Load reassigns these on each run, so after a reload they point at the newest scene's
    /// objects; the tests check whether those still test true.
    /// </summary>
    public static ShopSkin shop;
    public static AppInfo appInfo;
    public static star starScript;

    public static void Main(string[] args)
    {
        // Set before Load so the identifier is already in place when the scene's Awake and Start
        // run.
        Application.identifier = args.Length > 0 ? args[0] : "com.example.game";
        Load();
        Console.WriteLine(Show());
        string line;
        // ReadLine returns null at end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line.Trim()));
    }

    // The shop scene, as its scene file would hold it.
    public static void Load()
    {
        // The scene is built inside the callback so LoadScene can first destroy every object not
        // kept, then send Awake and Start only to the objects made here.
        SceneManager.LoadScene(() =>
        {
            appInfo = new GameObject("AppInfo").AddComponent<AppInfo>();
            starScript = new GameObject("star").AddComponent<star>();
            var prefab = new GameObject("SkinButton");
            var button = prefab.AddComponent<SkinButton>();
            button.ImageIcon = Child(prefab, "Icon").AddComponent<Image>();
            // Show reads Unlocked.activeSelf, so a button whose Unlocked child stays inactive
            // prints as locked.
            button.coins = Child(prefab, "Price").AddComponent<Text>();
            button.Unlocked = Child(prefab, "Unlocked");
            button.Unlocked.SetActive(false);
            button.locked = Child(prefab, "Locked");
            var panel = new GameObject("ShopPanel");
            shop = panel.AddComponent<ShopSkin>();
            // The prefab stays a root object outside ShopContent, so Buttons never lists it; only
            // children placed under ShopContent count as buttons.
            shop.ButtonPerfab = prefab;
            shop.Selector = Child(panel, "Selector").transform;
            shop.ShopContent = Child(panel, "ShopContent").transform;
            shop.coinstext = Child(panel, "Coins").AddComponent<Text>();
            shop.Skins = new Skin[3];
            shop.shoe = new GameObject[3];
            // Prices are index times 100, so Skin0 costs 0, Skin1 100 and Skin2 200, and only
            // Skin0 is owned from the start.
            for (int i = 0; i < 3; i++)
            {
                var skin = shop.Skins[i] = ScriptableObject.CreateInstance<Skin>();
                skin.name = "Skin" + i;
                skin.Index = i;
                skin.Coins = i * 100;
                skin.IsPreunlocked = i == 0;
                skin.Icon = new Sprite { name = "Icon" + i };
                shop.shoe[i] = Child(panel, "Shoe" + i);
            }
        });
    }

    /// <summary>
    /// Setting parent through the Transform setter also adds the child to the parent's children
    /// list, which Buttons enumerates.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    public static string Run(string line)
    {
        var words = line.Split(' ');
        var buttons = Buttons();
        switch (words[0])
        {
            // A bad tap, such as "tap 3" with three buttons, "tap x" or a bare "tap", fails this
            // guard and falls to default, which returns the usage text instead of the shop.
            case "tap" when words.Length == 2 && int.TryParse(words[1], out var n) && n >= 0 && n < buttons.Length:
                buttons[n].SelectOnclick();
                break;
            case "coins100": shop.coins100(); break;
            // Find matches only an active object with this name, and SendMessage reaches private
            // methods too, as the activity's callback would.
            case "watchadReward": GameObject.Find("ShopPanel").SendMessage("watchadReward"); break;
            case "AddBannerAds": UnityAdsManager.AddBannerAds(); break;
            case "ShowInt": UnityAdsManager.ShowInt(); break;
            case "QuitGame": UnityAdsManager.QuitGame(); break;
            // Reload rebuilds the scene; only objects kept by DontDestroyOnLoad survive it.
            case "reload": Load(); break;
            default: return "commands: tap N, coins100, watchadReward, AddBannerAds, ShowInt, QuitGame, reload";
        }
        return Show();
    }

    static SkinButton[] Buttons() => shop.ShopContent.Cast<Transform>().Select(t => t.GetComponent<SkinButton>()).ToArray();

    public static string Show()
    {
        var text = "balance " + shop.coinstext.text;
        var buttons = Buttons();
        for (int i = 0; i < buttons.Length; i++)
        {
            var b = buttons[i];
            // A button gains " selected" only when the Selector is parented directly to that
            // button's transform.
            text += $"\nbutton {i}: {b.data.name} {b.ImageIcon.sprite.name} {b.coins.text} "
                + (b.Unlocked.activeSelf ? "unlocked" : "locked") + (shop.Selector.parent == b.transform ? " selected" : "");
        }
        // Only active shoes are named, joined by spaces; if none is active the line ends after the
        // colon.
        return text + "\nshoe shown: " + string.Join(" ", shop.shoe.Where(s => s.activeSelf).Select(s => s.name));
    }
}
