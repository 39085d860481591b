using UnityEngine;

/// <summary>
/// Holds the goalkeeper's level for the scene, reached through the static share.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour
{
	public static GoalKeeperLevel share;
	public int maxLevel;
	public int level;

	void Awake ()
	{
		share = this;
	}

	public int getMaxLevel ()
	{
		return maxLevel;
	}

	public void setLevel (int level)
	{
		this.level = level;
	}
}
