// The start: stands in for the Unity host.
using UnityEngine;

public static class Scene {
  public static dbManager db;

  /// <summary>
  /// Adds a new object as the last child of parent, or of the scene root when no parent is given,
  /// so Find and Send can reach it.
  /// </summary>
  static GameObject Add(string name, GameObject parent = null) {
    GameObject go = new GameObject(name);
    (parent ?? GameObject.scene).children.Add(go);
    return go;
  }

  /// <summary>
  /// Static scene, coroutines, preferences and the music flag are cleared first, so each call
  /// starts a fresh HomeScene even within one process.
  /// </summary>
  public static void Load() {
    GameObject.scene.children.Clear();
    MonoBehaviour.routines.Clear();
    PlayerPrefs.DeleteAll();
    GameManager.isMusicObjectCreated = false;
    Application.loadedLevelName = "HomeScene";
    db = Add("dbManager").AddComponent<dbManager>();
    // gridcell and fullScreenAd are built outside the scene tree, so Find and Send never reach
    // them, and Screen counts only top-level objects named fullScreenAd.
    db.gridcell = new GameObject("gridcell") { tag = "Recipe" };
    db.gridcell.AddComponent<gridCellScript>();
    Add("title", db.gridcell).AddComponent<UILabel>();
    Add("icon", db.gridcell);
    Add("number", db.gridcell).AddComponent<UILabel>();
    db.fullScreenAd = new GameObject("fullScreenAd");
    (db.grid = Add("grid", db.allDataContainer = Add("allDataContainer"))).AddComponent<UIGrid>();
    (db.favGrid = Add("favGrid", db.favContainer = Add("favContainer"))).AddComponent<UIGrid>();
    db.favContainer.SetActive(false);
    GameObject panel = Add("msgDataContainer");
    panel.AddComponent<TweenPosition>();
    Add("title", panel).AddComponent<UILabel>();
    Add("description", panel).AddComponent<UILabel>();
    // Index 0 is the empty heart and index 1 the full one; only the empty heart shows at start.
    db.hearts = new[] { Add("heartEmpty"), Add("heartFull") };
    db.hearts[1].SetActive(false);
    Add("heartButton").AddComponent<HeartScript>();
    db.tweenRotate = Add("card").AddComponent<TweenRotation>();
    Add("favouritesButton").AddComponent<ToggleScript>();
    Add("music").AddComponent<musicPlayerScript>().musicList = new[] { Add("track0"), Add("track1") };
    // Start goes out only after every object is built, so any Start can find the others.
    Send("Start");
  }

  /// <summary>
  /// The tree is copied to a list first, so a handler that adds or removes objects does not break
  /// the walk.
  /// </summary>
  static void Send(string message) => GameObject.scene.Tree().ToList().ForEach(go => go.SendMessage(message));

  /// <summary>
  /// open, level and pref read further words, and with too few, indexing the split array throws;
  /// any other first word is sent as a message to dbManager's object, as with nextMsg in the tests.
  /// </summary>
  public static void Tap(string line) {
    string[] words = line.Split(' ');
    switch (words[0]) {
      case "open": GameObject.Find(words[1]).SendMessage("OnClick"); break;
      case "heart": db.toggleFav(GameObject.Find("heartButton")); break;
      case "favourites": ToggleScript.instance.toggleFavView(); break;
      case "wait": MonoBehaviour.PassTime(60); break;
      case "level": Application.loadedLevelName = words[1]; break;
      case "pref": PlayerPrefs.SetInt(words[1], int.Parse(words[2])); break;
      default: db.gameObject.SendMessage(words[0]); break;
    }
    Send("Update");
  }

  static string Label(GameObject parent, int child) => parent.GetChild(child).GetComponent<UILabel>().text;

  static string Shown(bool shown) => shown ? ": " : " (hidden): ";

  /// <summary>
  /// A cell reads as its number label (child 2), a space, then its title label (child 0), as in "2.
  /// Onion Rings".
  /// </summary>
  static string Cells(GameObject grid) => string.Join(" | ", grid.children.Select(c => Label(c, 2) + " " + Label(c, 0)));

  public static string Screen() {
    GameObject panel = GameObject.Find("msgDataContainer");
    // A section reads hidden when its container is inactive, or for the recipe when the panel's
    // tween is not at its end; music names the first active track, else off.
    return "recipes" + Shown(db.allDataContainer.activeSelf) + Cells(db.grid) + "\nfavourites" + Shown(db.favContainer.activeSelf)
      + Cells(db.favGrid) + "\nrecipe" + Shown(panel.GetComponent<TweenPosition>().atEnd) + Label(panel, 0) + " - " + Label(panel, 1)
      + ", heart " + (db.hearts[1].activeSelf ? "full" : "empty") + "\nindex " + GameManager.getCurrentIndex()
      + ", music " + (new[] { "track0", "track1" }.FirstOrDefault(track => GameObject.Find(track).activeSelf) ?? "off")
      + ", ads " + GameObject.scene.children.Count(go => go.name == "fullScreenAd");
  }

  public static void Main() {
    Load();
    Console.WriteLine(Screen());
    for (string line; (line = Console.ReadLine()) != null; Console.WriteLine(Screen())) Tap(line);
  }
}
