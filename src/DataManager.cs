using UnityEngine;

/// <summary>
/// Persistent game data shared by the screens and scenes. Coins and the "Character" + index and
/// "Level" + index unlocks are saved in PlayerPrefs.
/// </summary>
public class DataManager : MonoBehaviour
{
    public static DataManager Instance;
    public int SelectedItem;
    public GameObject charaterSelection;
    public bool isSpinMenu;
    public bool isPurchaseFromGamePlay;
    public bool isFromGameOver;
    public string SelectedLevel = "Hunting";
    public int totalKill;
    public int score;
    public float GameSoundValue = 1f;
    public float GameMusicValue = 1f;

    private void Awake()
    {
        DataManager.Instance = this;
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }

    public int TotalCoin
    {
        get { return PlayerPrefs.GetInt("TotalCoin"); }
        set { PlayerPrefs.SetInt("TotalCoin", value); }
    }

    public void SetCharacter(string key)
    {
        PlayerPrefs.SetInt(key, 1);
    }

    public bool GetCharacter(string key)
    {
        return PlayerPrefs.GetInt(key) == 1;
    }

    public bool GetLevel(string key)
    {
        return PlayerPrefs.GetInt(key) == 1;
    }

    public void GameStart()
    {
        this.score = 0;
        this.totalKill = 0;
    }
}
