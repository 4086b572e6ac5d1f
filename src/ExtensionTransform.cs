/*
 * Extension methods that overwrite chosen components of a Transform's local position, keeping the
 * rest, by building a whole new Vector3 and assigning it.
 */
using UnityEngine;

public static class ExtensionTransform {

	public static void SetWithCurrentZ (this Transform trans, Vector3 position) {
		// The argument's z is dropped and the current local z is kept.
		Vector3 newPosition = new Vector3(position.x, position.y, trans.localPosition.z);
		trans.localPosition = newPosition;
	}

	public static void SetX (this Transform trans, float x) {
		Vector3 newPosition = new Vector3(x, trans.localPosition.y, trans.localPosition.z);
		trans.localPosition = newPosition;
	}

	public static void SetY (this Transform trans, float y) {
		Vector3 newPosition = new Vector3(trans.localPosition.x, y, trans.localPosition.z);
		trans.localPosition = newPosition;
	}

	public static void SetZ (this Transform trans, float z) {
		Vector3 newPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, z);
		trans.localPosition = newPosition;
	}
}
