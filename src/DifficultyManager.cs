/*
 * Sets the goalkeeper's level and the wall kick flag from the build index of the loaded scene. It
 * starts from the lowest level and then, for scenes 7 to 20, takes a fraction of the maximum
 * level. For scenes 4, 5, 6, 11, 12, 14, 16, 18 and 20 it sets IsWallKick on the DemoShoot
 * component of wallManager. Any other scene keeps level 0 and leaves the wall flag alone.
 */
using UnityEngine;

public class DifficultyManager : MonoBehaviour {

    public GameObject wallManager;
    void Start ()
    {
        // Lerp with t = 0 gives 0, so this sets the lowest level; only the scene checks below
        // raise it.
        int level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.0f);
        GoalKeeperLevel.share.setLevel(level);
        // The checks are separate ifs, but at most one of them can match because the scene index
        // does not change. Each wall kick branch needs a DemoShoot component on wallManager.
        if (Application.loadedLevel == 4) {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
        }
        if (Application.loadedLevel == 5)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
        }
        if (Application.loadedLevel == 6)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
        }

        if (Application.loadedLevel == 7)
        {
            // The cast cuts off the fraction: with a maximum level of 10, t = 0.2 gives 2, but
            // with a maximum of 4 it gives 0.8, which becomes 0.
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.2f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 8)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.2f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 9)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.2f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 10)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.2f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 11)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            // Scenes 11 and 12 use t = 0.1, which is lower than scenes 7 to 10, and they add the
            // wall.
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.1f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 12)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.1f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 13)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.3f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 14)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.3f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 15)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.3f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 16)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.3f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 17)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.4f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 18)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.4f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 19)
        {
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.5f);
            GoalKeeperLevel.share.setLevel(level);
        }
        if (Application.loadedLevel == 20)
        {
            wallManager.GetComponent<DemoShoot>().IsWallKick = true;
            // The highest fraction: with a maximum level of 10, t = 0.6 gives level 6.
            level = (int)Mathf.Lerp(0, GoalKeeperLevel.share.getMaxLevel(), 0.6f);
            GoalKeeperLevel.share.setLevel(level);
        }
    }
	
}
