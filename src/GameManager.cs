using UnityEngine;

/// <summary>State the scripts share across scenes.</summary>
public class GameManager {
  // The open recipe's number, 1-based.
  public static int currentId;
  public static bool isMusicObjectCreated;
  static int currentIndex;

  public static int getCurrentIndex() { return currentIndex; }

  public static void setCurrentIndex(int index) { currentIndex = index; }

  public static bool isSoundOn() { return PlayerPrefs.GetInt("Mute") != 1; }
}
