/*
 * Builds the level list screen from serialized GUILevel entries. Each non-free entry's unlock
 * state is read from DataManager under "Level" + its list index, then its lock label, select
 * button, name and price are set. Picking a level stores its name in DataManager.SelectedLevel and
 * always moves on to character selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    private int CurrentLevelIndex;
    public List<GUILevel> guiLevelList = new List<GUILevel>(1);

    //Start is called before the first frame update
    private void Start()
    {
    }

    //Update is called once per frame
    private void Update()
    {
    }

    public void Init()
    {
        this.SetLevelData();
    }

    public void Exit()
    {
    }

    /// <summary>
    /// Two separate checks set the label and button. A locked, non-free entry first shows "Lock"
    /// and hides its button; then any unlocked, completed or free entry clears the label and shows
    /// the button. So a locked but completed entry ends up selectable, because the second check
    /// runs last.
    /// </summary>
    private void SetLevelData()
    {
        foreach (GUILevel guiLevel in this.guiLevelList)
        {
            if (!guiLevel.isFree)
            {
                Debug.Log("DataManager.Instance.GetCharacter" + DataManager.Instance.GetLevel("Level" + this.CurrentLevelIndex.ToString()).ToString());
                guiLevel.isunlock = DataManager.Instance.GetLevel("Level" + this.CurrentLevelIndex.ToString());
            }
            if (!guiLevel.isunlock && !guiLevel.isFree)
            {
                guiLevel.levelInfo.text = "Lock";
                guiLevel.selectButton.SetActive(false);
            }
            if (guiLevel.isunlock || guiLevel.iscomplete || guiLevel.isFree)
            {
                guiLevel.levelInfo.text = string.Empty;
                guiLevel.selectButton.SetActive(true);
            }
            // CurrentLevelIndex equals the loop position, so these lookups read the same entry as
            // guiLevel.
            guiLevel.levelName.text = this.guiLevelList[this.CurrentLevelIndex].LevelName;
            guiLevel.levelPriceText.text = "Price :- " + this.guiLevelList[this.CurrentLevelIndex].levelPrice.ToString();
            ++this.CurrentLevelIndex;
        }
        this.CurrentLevelIndex = 0;
    }

    private void GotoNextScreen()
    {
        GameManager.Instance.ChangeState(GameManager.State.CHARACTER_SELECTION);
    }

    public void OnLevelSelectButon(int currentSelect)
    {
        if (this.guiLevelList.Count > 0)
        {
            // A locked choice leaves SelectedLevel unchanged, yet the screen still advances with
            // whatever name was stored before.
            if (this.guiLevelList[currentSelect].isFree || this.guiLevelList[currentSelect].isunlock)
                DataManager.Instance.SelectedLevel = this.guiLevelList[currentSelect].LevelName;
            Debug.Log("Current Select Button" + currentSelect.ToString() + "Selected Level Name" + DataManager.Instance.SelectedLevel);
        }
        this.GotoNextScreen();
    }

    public void OnBackButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.MAIN_MENU);
    }

    private void AddNew()
    {
        this.guiLevelList.Add(new GUILevel());
    }

    private void Remove(int index)
    {
        this.guiLevelList.RemoveAt(index);
    }

    [Serializable]
    public class GUILevel
    {
        public string LevelName;
        public int levelPrice;
        public bool isFree;
        public bool isunlock;
        public bool iscomplete;
        public bool isSelected;
        public Text levelInfo;
        public Text levelName;
        public Text levelPriceText;
        public GameObject selectButton;
    }
}
