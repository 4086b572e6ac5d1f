/*
 * Base MonoBehaviour that caches its transform on first access and offers empty, overridable pause
 * and unpause hooks.
 */
using UnityEngine;

public class NorvitiaMonoBehaviour : MonoBehaviour {

	private Transform _trans;
	public Transform trans {
		get {
			if (_trans == null) {
				return _trans = this.transform;
			}
			return _trans;
		}
	}

	public virtual void OnGamePaused () {
	}

	public virtual void OnGameUnpaused () {
	}
}
