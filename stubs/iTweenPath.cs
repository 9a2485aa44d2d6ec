// Stand-in for iTween's path helper: a component holding a path's nodes (set from src/scenes.txt);
// the path's name is its object's name.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public List<Vector3> nodes = new List<Vector3>();

	/// <summary>The nodes of the loaded level's path of that name.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		return Player.Lookup(requestedName).GetComponent<iTweenPath>().nodes.ToArray();
	}
}
