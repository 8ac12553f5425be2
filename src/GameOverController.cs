/*
 * Shows the end-of-round kill count, score and high score, keeping the high score in PlayerPrefs,
 * and shows ads on Start and on Init. The back button flags DataManager as coming from game over
 * and loads the MainMenu scene directly rather than through GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverController : MonoBehaviour
{
    public int totalScore;
    public Text totalKillText;
    public Text scoreText;
    public Text highScoreText;

    //Start is called before the first frame update
    private void Start()
    {
        this.DisplayScore();
        AdsManager.Instance.ShowFullScreenAds();
    }

    //Update is called once per frame
    private void Update()
    {
    }

    public void Init()
    {
        AdsManager.Instance.DisplayBannerAds();
        AdsManager.Instance.ShowFullScreenAds();
    }

    public void Exit()
    {
    }

    public void OnMAinMenuButtonClick()
    {
    }

    public void OnBackButtonClick()
    {
        DataManager.Instance.isFromGameOver = true;
        SceneManager.LoadScene("MainMenu");
    }

    public void DisplayScore()
    {
        this.totalKillText.text = "TOTAL KILL : " + DataManager.Instance.totalKill.ToString();
        this.scoreText.text = "SCORE : " + DataManager.Instance.score.ToString();
        this.SaveHighScore();
    }

    private void SaveHighScore()
    {
        // A missing key reads as 0, so the first positive score becomes the high score; a tie
        // keeps the stored value and skips the write.
        int highScore = PlayerPrefs.GetInt("sumHS");
        if (DataManager.Instance.score > highScore)
        {
            highScore = DataManager.Instance.score;
            PlayerPrefs.SetInt("sumHS", DataManager.Instance.score);
        }
        this.highScoreText.text = "HIGH SCORE : " + highScore.ToString();
    }
}
