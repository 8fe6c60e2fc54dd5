/*
 * Holds the chosen version; instance points at the last one awoken.
 */
using UnityEngine;

public class VersionsManager : MonoBehaviour {

	public VersionType version;

	public static VersionsManager instance;

	void Awake(){instance = this;}
}
