/*
 * Keeps one persistent music player across scene loads, using a GameManager flag to destroy later
 * copies. Each frame it silences every track when sound is off. Otherwise it makes sure track 0
 * plays in the home and level-select scenes and track 1 in the game scene. Other scenes keep
 * whatever was already playing.
 */
using UnityEngine;

public class musicPlayerScript : MonoBehaviour {
  public GameObject[] musicList;
  void Start () {
    if (GameManager.isMusicObjectCreated) {
      Destroy(gameObject);
      return;
    }

    GameManager.isMusicObjectCreated = true;
    DontDestroyOnLoad(gameObject);

    for(int i=0; i<musicList.Length; i++) {
      musicList[i].SetActive(false);
    }

    if (GameManager.isSoundOn()) {
      musicList[0].SetActive(true);
    }
  }

  void Update() {
    if (!GameManager.isSoundOn()) {
      for(int i=0; i<musicList.Length; i++) {
        musicList[i].SetActive(false);
      }
      return;
    }

    if (Application.loadedLevelName.Equals("HomeScene") ||
      Application.loadedLevelName.Equals("LevelSelectScene")) {
      if (!musicList[0].activeSelf) {
        activeMusicOnIndex(0);
      }
    }

    if (Application.loadedLevelName.Equals("GameScene")) {
      if (!musicList[1].activeSelf) {
        activeMusicOnIndex(1);
      }
    }
  }

  void activeMusicOnIndex(int index) {
    for(int i=0; i<musicList.Length; i++) {
      musicList[i].SetActive(false);
    }
    musicList[index].SetActive(true);
  }
  
}
