using UnityEngine;

/// <summary>
/// The main menu's controller, reached through the static instance.
/// </summary>
public class MainMenuaManager : MonoBehaviour
{
	public static MainMenuaManager instance;
	public GameObject ClothsPanel;

	void Awake ()
	{
		instance = this;
	}

	public void closePanel ()
	{
		ClothsPanel.SetActive (false);
	}
}
