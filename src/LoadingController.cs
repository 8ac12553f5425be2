/*
 * Starts loading levelToLoad through bl_SceneLoader as soon as the object starts.
 */
using System.Collections;
using UnityEngine;

public class LoadingController : MonoBehaviour
{
    public bool isGotoMainMenu;
    public bl_SceneLoader sceneLoader;
    public string levelToLoad = "Hunting";

    // Start is called before the first frame update
    private void Start()
    {
        this.sceneLoader.LoadLevel(this.levelToLoad);
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private IEnumerator DisplayLoadingScreen(string levelName)
    {
        AsyncOperation async = Application.LoadLevelAsync(levelName);
        while (!async.isDone)
            yield return null;
    }

    /// <summary>
    /// Unless isGotoMainMenu is set, replaces the default scene name with DataManager's selected
    /// level; this affects the load only if Init runs before Start.
    /// </summary>
    public void Init()
    {
        if (!this.isGotoMainMenu)
            this.levelToLoad = DataManager.Instance.SelectedLevel;
    }

    public void Exit()
    {
    }
}
