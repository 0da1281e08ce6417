using UnityEngine;

public class AppInfo : MonoBehaviour {
    public static AppInfo Instance;
    public string APP_NAME = "Ball Rotate";
    public string MORE_GAME = "[More games URl]";
    public string RATE_US = "[Rate us URL]";
    public string SHARE_TEXT = "[Share text]";

    // Use this for initialization
    public void Awake () {
        // The first Awake wins; later copies never replace Instance.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            // This object already there when reload scene, we should remove new one.
            if (Instance != null)
                Destroy(this.gameObject);
        }

        // Duplicates reach this too, but their pending Destroy still removes them.
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
