/*
 * Title-screen difficulty picker: EasyMode and HardMode relabel texts and set Mode, and LoadLevel
 * copies Mode into GameManager before loading the GamePlay scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTitleButtons : MonoBehaviour {

    public Text EasyModeOn;
    public Text EasyModeOff;
    public Text HardModeOn;
    public Text HardModeOff;

    /// <summary>
    /// 1 means easy and 2 means hard, so easy is the default.
    /// </summary>
    public int Mode = 1;

	void Start () {
        Debug.Log(Mode);
        EasyModeOn.text = "[Easy]";
        
	}

    public void EasyMode()
    {
        EasyModeOn.text = "[Easy]";
        HardModeOff.text = "Hard";
        Mode = 1;
    }

    public void HardMode()
    {
        EasyModeOff.text = "Easy";
        HardModeOn.text = "[Hard]";
        Mode = 2;
    }

    public void LoadLevel()
    {
        GameManager.mode = Mode;
        Application.LoadLevel("GamePlay");
    }

	void Update () {
	}
}
