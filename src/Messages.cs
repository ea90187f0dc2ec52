/*
 * Finds and closes one open window among this object's children, preferring a window spawned under
 * prefebContainer. HasActiveWin caches both lookups in fields that CloseActiveWin then reads. A
 * spawned window is destroyed, while a built-in one is only deactivated.
 */
using UnityEngine;

public class Messages : MonoBehaviour {
	public GameObject prefebContainer;

	GameObject activePrefebWin;
	GameObject activeWin;

	public bool CloseActiveWin () {
		bool hasActive = HasActiveWin();
		
		if (activePrefebWin != null) {
			Destroy(activePrefebWin);
		} else if (activeWin != null) {
			activeWin.SetActive(false);
		}
		return hasActive;
	}

	public bool HasActiveWin () {
		activePrefebWin = GetActivePrefebWin();
		activeWin = GetActiveWin();

		if (activePrefebWin != null || activeWin != null) {
			return true;
		}
		return false;
	}

	public bool HasActivePrefebWin () {
		activePrefebWin = GetActivePrefebWin();

		if (activePrefebWin != null) {
			return true;
		}
		return false;
	}

	GameObject GetActiveWin () {
		Transform[] list = gameObject.GetComponentsInChildren<Transform>();
		
		foreach (Transform obj in list) {
			// GetComponentsInChildren includes the root itself, so the root and the container are
			// skipped. The first active descendant in traversal order is returned.
			if (obj.gameObject != gameObject && obj.gameObject != prefebContainer) {
				if (obj.gameObject.activeSelf) {
					return obj.gameObject;
				}
			}
		}

		return null;
	}

	GameObject GetActivePrefebWin () {
		Transform[] list = prefebContainer.GetComponentsInChildren<Transform>();
		
		foreach (Transform obj in list) {
			if (obj.gameObject != prefebContainer) {
				if (obj.gameObject.activeSelf) {
					return obj.gameObject;
				}
			}
		}
		
		return null;
	}
}
