/*
 * Loads recipe rows from a local SQLite file into three parallel lists and builds NGUI grid cells
 * from them: one grid for every row and one for favorites. Favorites are PlayerPrefs keys "Item"
 * plus a 1-based recipe number; toggleFav writes them and selectFavData reads them. Start must run
 * before the other methods, since it creates the lists, fills them and starts a repeating ad
 * timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class dbManager : MonoBehaviour {
  public static string[] msgList;

  /// <summary>
  /// Set in Start; toggleFav reaches the heart objects through it.
  /// </summary>
  public static dbManager instance;

  public GameObject[] hearts;
  public GameObject gridcell;
  public GameObject grid;
  public GameObject favGrid;
  public TweenRotation tweenRotate;

  public GameObject fullScreenAd;

  private SqliteDatabase sqlDB;

  string currentMsg = "init data";

  public ArrayList idList;
  public ArrayList titleList;
  public ArrayList descList;

  public ArrayList favList;
  public ArrayList favId;

  public GameObject favContainer;
  public GameObject allDataContainer;

  void Start () {
    instance = this;
    idList = new ArrayList();
    titleList = new ArrayList();
    descList = new ArrayList();

    favList = new ArrayList();
    favId = new ArrayList();

    selectAllData();

    StartCoroutine(showAd());

  }

  public void selectAllData() {
    // Removes spawned objects tagged Recipe before the data is reloaded.
    GameObject[] objs = GameObject.FindGameObjectsWithTag("Recipe");
    foreach(GameObject obj in objs) {
      Destroy(obj);
    }

    sqlDB = new SqliteDatabase("recipe.db");
    string query = "SELECT * FROM valentine";
    DataTable dt = sqlDB.ExecuteQuery(query);

    // Each row adds one entry to all three lists, so index k in each list describes the same row.
    foreach(DataRow dr in dt.Rows) {
      string id = dr["valentineid"].ToString();
      idList.Add(id);

      string title = dr["valentinetitle"].ToString();
      titleList.Add(title);

      string desc = dr["valentinedesc"].ToString();
      descList.Add(desc);

    }

    setMsg ();
  }

  public void selectFavData() {
    NGUITools.DestroyChildren(favGrid.transform);

    // Checks the fixed keys Item1 through Item104. A key i set to 1 reads titleList[i-1], so Item5
    // needs at least five loaded rows.
    for (int i=1; i <= 104; i++) {
      if (PlayerPrefs.GetInt("Item" + i) == 1) {
        GameObject go = NGUITools.AddChild(favGrid, gridcell);
        go.name = i + "";
        go.transform.localScale = new Vector3(2.268f, 1.1745f, 1.2f);
        go.transform.GetChild(0).GetComponent<UILabel>().text = (string) titleList[i-1];
        go.transform.GetChild(2).GetComponent<UILabel>().text = i + ".";
      }
    }

    // Reposition lays out the new children now, and repositionNow also flags the grid to lay out
    // again on its next update.
    favGrid.GetComponent<UIGrid>().Reposition();
    favGrid.GetComponent<UIGrid>().repositionNow = true;
  }

  void setMsg() {
    NGUITools.DestroyChildren(grid.transform);
    // Loop is 1-based so cell names and number labels match the Item keys; the third row gives a
    // cell named "3" labeled "3.".
    for (int i=1; i <= idList.Count; i++) {

      GameObject go = NGUITools.AddChild(grid, gridcell);
      go.name = i + "";
      go.transform.localScale = new Vector3(2.268f, 1.1745f, 1.2f);
      go.transform.GetChild(0).GetComponent<UILabel>().text = (string) titleList[i-1];
      go.transform.GetChild(2).GetComponent<UILabel>().text = i + ".";

    }

    grid.GetComponent<UIGrid>().Reposition();
    grid.GetComponent<UIGrid>().repositionNow = true;
  }
  public void nextMsg() {
    // The index is raised without a bound check, while prevMsg stops at zero.
    GameManager.setCurrentIndex(GameManager.getCurrentIndex() + 1);
    playTween();
    setMsg();
  }

  public void prevMsg() {
    if (GameManager.getCurrentIndex() - 1 < 0) {
      return;
    }
    GameManager.setCurrentIndex(GameManager.getCurrentIndex() - 1);
    playTween();
    setMsg();
  }

  IEnumerator showAd() {
    // Runs for the life of the component, spawning the full-screen ad prefab every 60 seconds.
    while (true) {
      yield return new WaitForSeconds(60.0f);
      showFullScreenAd();
    }
  }

  public void showFullScreenAd() {
    Instantiate(fullScreenAd, Vector3.zero, transform.rotation);
  }

  void playTween() {
      // Resetting first makes Toggle play the rotation from its start each time.
      tweenRotate.ResetToBeginning();
      tweenRotate.Toggle();
  }

  public void shareScreen() {
    AndroidSocialGate.StartShareIntent(
      "Fried Recipes", 
      "Learn more and more recipes.\n " +
      "https://play.google.com/store/apps/details?id=com.example.friedrecipes",
      ""
    );
  }

  public void rateThis() {
    Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.friedrecipes");
  }

  public void hideMsgContainer() {
    GameObject.Find("msgDataContainer").GetComponent<TweenPosition>().Toggle();
  }

  public  UISprite iconSprite;
  public void shareFromRecipe() {
    // currentId is 1-based, so currentId 3 shares descList[2].
    string msg = descList[GameManager.currentId - 1].ToString();

    AndroidSocialGate.StartShareIntent(
      "Fried Recipes", 
      ":" + msg,
      ""
    );

  }

  public void toggleFav(GameObject me) {
    // hearts[1] shows a favorite and hearts[0] a non-favorite. The component flag and the
    // PlayerPrefs value flip together.
    if (me.GetComponent<HeartScript>().isFavHeart) {
      instance.hearts[1].SetActive(false);
      instance.hearts[0].SetActive(true);
      me.GetComponent<HeartScript>().isFavHeart = false;
      PlayerPrefs.SetInt("Item" + GameManager.currentId, 0);
      print ("fav");
    } else {
      instance.hearts[1].SetActive(true);
      instance.hearts[0].SetActive(false);
      me.GetComponent<HeartScript>().isFavHeart = true;
      PlayerPrefs.SetInt("Item" + GameManager.currentId, 1);
      print ("not");
    }

    // Rebuilds the favorites grid only when ToggleScript reports isFavActive.
    if (ToggleScript.instance.isFavActive==true) {
      selectFavData();
    }
  }

}
