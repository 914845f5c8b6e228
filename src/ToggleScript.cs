using UnityEngine;

/// <summary>The favourites button: switches between every recipe and the favourites.</summary>
public class ToggleScript : MonoBehaviour {
  public static ToggleScript instance;
  public bool isFavActive;

  void Start () {
    instance = this;
  }

  public void toggleFavView() {
    dbManager db = dbManager.instance;
    isFavActive = !isFavActive;
    db.favContainer.SetActive(isFavActive);
    db.allDataContainer.SetActive(!isFavActive);
    if (isFavActive) {
      db.selectFavData();
    }
  }
}
