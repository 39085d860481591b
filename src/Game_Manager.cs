/*
 * Scene controller reached through the static instance, which Awake sets. It shows the pause, win
 * and lose panels, and Update freezes time while any of them is open. Setting pauseFlag, WinFlag
 * or looseFlag asks for a panel on the next frame. A win can unlock the next level through the
 * "Level" PlayerPrefs value. The other handlers reload, move between scenes, show ads and switch
 * the camera's music.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_Manager : MonoBehaviour {

    public static Game_Manager instance;
	public GameObject Pause_Panel;
	public GameObject Loose_panel;
    public GameObject Win_Panel;
	public bool pauseFlag,looseFlag,WinFlag;
    public GameObject musicon;
    public GameObject musicof;
    void Awake()
    {
        // Time.timeScale stays the same across scene loads, so a scene loaded from a frozen panel
        // would otherwise start paused.
        Time.timeScale = 1;
        instance = this;
    }
    void Start ()
    {
		
	}
	// Update is called once per frame
	void Update ()
	{
		if(pauseFlag)
		{
			pauseFlag = false;
			ShowPause ();
		}
        if (WinFlag)
        {
            WinFlag = false;
            ShowWin();
        }
        if (looseFlag)
        {
            looseFlag = false;
            ShowLoose();
        }
        // ShowWin does not set timeScale itself; this check is what freezes time once the win
        // panel is showing.
        if (Win_Panel.activeInHierarchy||Loose_panel.activeInHierarchy||Pause_Panel.activeInHierarchy)
        {
            Time.timeScale = 0;
        }
	}

    public void ShowWin()
    {
        Win_Panel.SetActive(true);
        Pause_Panel.SetActive(false);
        Loose_panel.SetActive(false);
        int level = PlayerPrefs.GetInt("Level");
        Debug.Log(Application.loadedLevel);
        Debug.LogError(level);
        // Unlocks a level only when the player beats the newest one: with Level = 3, winning scene
        // 4 stores 4, while replaying scene 2 changes nothing. Scene 20 never moves the value.
        if (Application.loadedLevel == level + 1&&Application.loadedLevel!=20)
        {
            PlayerPrefs.SetInt("Level", level + 1);
        }
        
        AdsManager.Instance.ShowInterstitial();
        Debug.Log(PlayerPrefs.GetInt("Level"));
    }
    public void ShowPause()
    {
        Time.timeScale = 0;
        NewSoundManager.instance.buttonpress();
        Pause_Panel.SetActive(true);
        Loose_panel.SetActive(false);
        Win_Panel.SetActive(false);
		AdsManager.Instance.ShowUnityAdd();
	}
	public void ShowLoose()
	{
        Time.timeScale = 0;
        Loose_panel.SetActive (true);
		Pause_Panel.SetActive (false);
        Win_Panel.SetActive(false);
        AdsManager.Instance.ShowInterstitial();
    }
	public void Resume()
	{
        // Apart from Awake, this is the only place that sets time back to normal speed.
        Time.timeScale = 1;
        NewSoundManager.instance.buttonpress ();
		Pause_Panel.SetActive (false);
	}
	public void Replay()
	{
		NewSoundManager.instance.buttonpress ();
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Home()
	{
		NewSoundManager.instance.buttonpress ();
		Application.LoadLevel(0);
		Pause_Panel.SetActive (false);
		Win_Panel.SetActive (false);
		Loose_panel.SetActive (false);
		AdsManager.Instance.ShowUnityAdd ();
	}

	public void Next()
	{
		NewSoundManager.instance.buttonpress ();
		// Loads the next scene by build index, which works only if levels are stored in build
		// order.
		Application.LoadLevel (Application.loadedLevel+1);
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Shows the "on" button and turns the music back on. Both music handlers need an object named
    /// exactly "Main Camera" with an AudioSource.
    /// </summary>
    public void musicoffclick()
    {
        NewSoundManager.instance.buttonpress();
        musicon.SetActive(true);
        musicof.SetActive(false);
        GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
    }
    public void musiconclick()
    {
        NewSoundManager.instance.buttonpress();
        musicof.SetActive(true);
        musicon.SetActive(false);
        GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;
    }
}
