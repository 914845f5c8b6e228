// Stand-in for NGUI: widgets that hold their state and draw nothing.
using UnityEngine;

public static class NGUITools {
  public static GameObject AddChild(GameObject parent, GameObject prefab) => GameObject.Copy(prefab, parent);
  public static void DestroyChildren(GameObject parent) => parent.children.Clear();
}

public class UILabel : MonoBehaviour { public string text = ""; }

public class UISprite : MonoBehaviour { }

/// <summary>
/// Reposition does nothing here, while NGUI lays the children out.
/// </summary>
public class UIGrid : MonoBehaviour { public bool repositionNow; public void Reposition() { } }

// Plays at once.
public class UITweener : MonoBehaviour {
  public bool forward = true, atEnd;
  public void ResetToBeginning() { atEnd = !forward; }
  public void Toggle() { atEnd = forward = !atEnd; }
}

public class TweenPosition : UITweener { }

public class TweenRotation : UITweener { }
