/*
 * Records penalty results: each goal or miss colors the next indicator image green or red, moves
 * to the next shot and checks whether the match is won or lost.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameShoots : MonoBehaviour {

    public int TotalShots;
    public int TotalShotsToWin;
    public Image[] GoalImages;
    int ShotNo;
    int GoalCount;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void GoalDone()
    {
        // GoalImages needs at least TotalShots entries, because ShotNo indexes it directly.
        GoalImages[ShotNo].color=Color.green;
        GoalCount++;
        ShotNo++;
        CheckWin();
    }

    public void GoalMissed()
    {
        GoalImages[ShotNo].color = Color.red;
        ShotNo++;
        CheckWin();
    }

    public void CheckWin()
    {
        // Win is checked first, so reaching TotalShotsToWin on the last shot counts as a win.
        if(GoalCount==TotalShotsToWin)
        {
            Game_Manager.instance.ShowWin();
        }
        else if(ShotNo==TotalShots)
        {
            Game_Manager.instance.ShowLoose();
        }
    }
}
