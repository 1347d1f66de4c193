// Stand-in for NGUI: only the members that the game's scripts set. It draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}
