// Stand-in for KMTapjoy, the game's door to the Tapjoy ad and analytics service: logs the event, sends nothing.
using UnityEngine;

public class KMTapjoy {
	public static KMTapjoy instance = new KMTapjoy();

	public void NewTapjoyEvent(string eventName){
		Debug.Log("Tapjoy event: " + eventName);
	}
}
