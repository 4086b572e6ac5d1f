// A plain stand-in for 2D Toolkit (tk2d): its widgets hold their values and draw nothing.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text;
}

public class tk2dSlicedSprite : MonoBehaviour {
	// A property, as tweens set it by name.
	public Color color { get; set; }
}

public class tk2dUIToggleControl : MonoBehaviour {
}

public class tk2dUIToggleButtonGroup : MonoBehaviour {
	public int SelectedIndex;
}

public class tk2dUITextInput : MonoBehaviour {
	public string Text;
}
