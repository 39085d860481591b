using UnityEngine;

/// <summary>
/// The shooting controller. IsWallKick puts a wall in front of the kick.
/// </summary>
public class DemoShoot : MonoBehaviour
{
	public bool IsWallKick;
}
