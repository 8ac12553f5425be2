// Stand-in for the scene loader package's bl_SceneLoader: it loads the scene through the engine.
using UnityEngine;
using UnityEngine.SceneManagement;

public class bl_SceneLoader : MonoBehaviour
{
    public void LoadLevel(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }
}
