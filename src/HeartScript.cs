using UnityEngine;

/// <summary>The heart button: whether the open recipe is a favourite.</summary>
public class HeartScript : MonoBehaviour {
  public bool isFavHeart;
}
