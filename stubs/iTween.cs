// Stand-in for iTween, which no registry serves: MoveTo along a path (linear, equal time a segment,
// looping "pingPong" or stopping at the end) and iTweenPath's named paths. Keys are read case-insensitively.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3[] path;
	float time, elapsed;
	bool pingPong;

	public static Hashtable Hash(params object[] args){
		Hashtable h = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		for(int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args){
		iTween tween = target.AddComponent<iTween>();
		tween.path = (Vector3[])args["path"];
		tween.time = (float)args["time"];
		tween.pingPong = "pingpong".Equals(args["looptype"] as string, System.StringComparison.OrdinalIgnoreCase);
	}

	void Update(){
		elapsed += Time.deltaTime;
		float k = elapsed / time;
		if(pingPong){
			k %= 2;
			if(k > 1) k = 2 - k;
		}else if(k >= 1){
			k = 1;
			Destroy(this);
		}
		float s = k * (path.Length - 1);
		int i = System.Math.Min((int)s, path.Length - 2);
		transform.position = path[i] + (path[i + 1] - path[i]) * (s - i);
	}
}

public class iTweenPath : MonoBehaviour {
	static Dictionary<string,iTweenPath> paths = new Dictionary<string,iTweenPath>();
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void OnEnable(){ paths[pathName.ToLower()] = this; }

	public static Vector3[] GetPath(string requestedName){ return paths[requestedName.ToLower()].nodes.ToArray(); }
}
