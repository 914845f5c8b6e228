/*
 * Opens a tapped cell's recipe: its name is parsed as a 1-based number, stored in
 * GameManager.currentId, and indexes dbManager's title and description lists at number minus one.
 */
using UnityEngine;

/// <summary>A grid cell: a tap opens the recipe it is named after.</summary>
public class gridCellScript : MonoBehaviour {
  void OnClick () {
    dbManager db = dbManager.instance;
    int id = GameManager.currentId = int.Parse(gameObject.name);
    GameObject panel = GameObject.Find("msgDataContainer");
    panel.transform.GetChild(0).GetComponent<UILabel>().text = (string) db.titleList[id-1];
    panel.transform.GetChild(1).GetComponent<UILabel>().text = (string) db.descList[id-1];
    // Only a stored 1 marks a favourite, so "open 3" reads key Item3, and an unset key reads 0.
    bool isFav = PlayerPrefs.GetInt("Item" + id) == 1;
    db.hearts[1].SetActive(isFav);
    db.hearts[0].SetActive(!isFav);
    GameObject.Find("heartButton").GetComponent<HeartScript>().isFavHeart = isFav;
    panel.GetComponent<TweenPosition>().Toggle();
  }
}
