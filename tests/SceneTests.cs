/*
 * xUnit tests drive the scene through Scene.Tap commands and check the text of Scene.Screen. The
 * constructor reloads the scene before each test, which resets the static objects, coroutines and
 * preferences. Shows captures console output during its taps and searches that output joined with
 * the screen, so printed share text and URLs can match as well as screen state.
 */
using UnityEngine;
using Xunit;

public class SceneTests {
  const string List = "recipes: 1. Fried Chicken | 2. Onion Rings | 3. Fish Fry | 4. Churros | 5. Tempura\n";

  public SceneTests() { Scene.Load(); }

  static void Shows(string expected, params string[] taps) {
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    foreach (string tap in taps) Scene.Tap(tap);
    Assert.Contains(expected, output + Scene.Screen());
  }

  [Fact]
  public void ListsRecipes() { Shows(List); }

  [Fact]
  public void OpensRecipe() {
    // The scene carries over between Shows calls in one test, so the second call still sees recipe
    // 3 open with its heart full.
    Shows("Fish Fry - Fry it 4 minutes a side., heart full", "pref Item3 1", "open 3");
    Shows("heart empty", "heart");
  }

  [Fact]
  public void HidesRecipe() { Shows("recipe (hidden): Onion", "open 2", "hideMsgContainer"); }

  [Fact]
  public void MarksAndUnmarksFavourite() {
    Shows("favourites: 2. Onion Rings\n", "favourites", "open 2", "heart");
    Shows("heart full");
    Shows("favourites: \n", "heart");
  }

  [Fact]
  public void SwitchesToFavourites() {
    Shows("recipes (hidden)", "pref Item4 1", "favourites");
    Shows("favourites: 4. Churros");
    Shows(List + "favourites (hidden)", "favourites");
  }

  [Fact]
  public void NextAndPrevious() {
    Shows("index 1", "nextMsg");
    Assert.True(Scene.db.tweenRotate.atEnd);
    Shows(List, "prevMsg", "prevMsg");
    Shows("index 0");
  }

  [Fact]
  public void SharesAndRatesApp() {
    string link = "https://play.google.com/store/apps/details?id=com.example.friedrecipes";
    Shows("recipes.\n " + link, "shareScreen");
    Shows("open " + link, "rateThis");
  }

  [Fact]
  public void SharesRecipe() { Shows(":Dip prawns", "open 5", "shareFromRecipe"); }

  [Fact]
  public void ShowsAds() {
    Shows("ads 0");
    // Each wait advances coroutines by 60 seconds, and the test expects two fullScreenAd copies at
    // the root after two waits.
    Shows("ads 2", "wait", "wait");
  }

  [Fact]
  public void PlaysMusic() {
    GameObject copy = (GameObject) GameObject.Instantiate(GameObject.Find("music"), Vector3.zero, new Quaternion());
    copy.SendMessage("Start");
    Assert.DoesNotContain(copy, GameObject.scene.children);
    Shows("music track1", "level GameScene");
    Shows("music track0", "level HomeScene");
    Shows("music off", "pref Mute 1");
  }
}
