// Stand-in for the game's web server and its client: the game data it would fetch is a public value
// that the scene or a test sets.
using UnityEngine;

public class WebManager : MonoBehaviour
{
    public static WebManager Instance;
    public GameData CurrentGameData = new GameData();

    private void Awake()
    {
        WebManager.Instance = this;
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }

    public class GameData
    {
        public int Islive;
    }
}
