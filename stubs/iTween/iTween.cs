// Stand-in for the iTween path plug-in: only the two calls MoverScript makes, and the path length that
// the example's levels set their speeds from. A path is a component holding a name and world-space
// nodes; PutOnPath places an object at a fraction of the path's length.
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath (string requestedName) {
		foreach (GameObject go in Player.objects)
			foreach (Component c in go.components)
				if (c is iTweenPath && ((iTweenPath)c).pathName == requestedName) return ((iTweenPath)c).nodes;
		return null;
	}
}

public class iTween {
	public static float PathLength (Vector3[] path) {
		float length = 0;
		for (int i = 1; i < path.Length; i++) length += (path [i] - path [i - 1]).magnitude;
		return length;
	}

	public static void PutOnPath (GameObject target, Vector3[] path, float percent) {
		float left = Mathf.Clamp01 (percent) * PathLength (path);
		for (int i = 1; i < path.Length; i++) {
			float step = (path [i] - path [i - 1]).magnitude;
			if (left <= step || i == path.Length - 1) {
				target.transform.position = Vector3.Lerp (path [i - 1], path [i], step == 0 ? 1 : left / step);
				return;
			}
			left -= step;
		}
	}
}
