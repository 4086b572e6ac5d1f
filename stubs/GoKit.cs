// A small replacement for the GoKit tween library. The stand-in engine has no frame loop, so a
// tween reaches its end values at once. scaleTo does not honour isRelative.
using System;
using UnityEngine;

public class AbstractGoTween {
}

public class GoTweenConfig {
	public string PropertyName;
	public object EndValue;
	public Action<AbstractGoTween> OnComplete;

	public GoTweenConfig colorProp (string propertyName, Color endValue) {
		PropertyName = propertyName;
		EndValue = endValue;
		return this;
	}

	public GoTweenConfig onComplete (Action<AbstractGoTween> onComplete) {
		OnComplete = onComplete;
		return this;
	}
}

public static class Go {
	public static void to (object target, float duration, GoTweenConfig config) {
		target.GetType().GetProperty(config.PropertyName).SetValue(target, config.EndValue);
		if (config.OnComplete != null) {
			config.OnComplete(new AbstractGoTween());
		}
	}
}

public static class GoKitTweenExtensions {
	public static void scaleTo (this Transform self, float duration, Vector3 endValue, bool isRelative) {
		self.localScale = endValue;
	}
}
