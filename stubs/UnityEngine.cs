// Stand-in for the Unity engine; a GameObject is its own transform here.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Object {
  public string name;

  public static void Destroy(Object obj) => GameObject.scene.Tree().ToList().ForEach(go => go.children.Remove((GameObject) obj));

  /// <summary>
  /// Position and rotation are ignored and the copy goes under the scene root, while Unity places
  /// it at the given position.
  /// </summary>
  public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Copy((GameObject) original, GameObject.scene);

  /// <summary>
  /// Empty here; Unity keeps the object alive across scene loads.
  /// </summary>
  public static void DontDestroyOnLoad(Object target) { }

  internal static GameObject Copy(GameObject original, GameObject parent) {
    GameObject copy = new GameObject(original.name) { tag = original.tag };
    parent.children.Add(copy);
    copy.components.AddRange(original.components.Select(component => (Component) component.MemberwiseClone()));
    copy.components.ForEach(component => component.gameObject = copy);
    foreach (GameObject child in original.children) Copy(child, copy);
    return copy;
  }
}

public class GameObject : Object {
  public static GameObject scene = new GameObject("scene");
  public string tag;
  public bool activeSelf = true;
  public Vector3 localScale;
  public Quaternion rotation;
  public List<GameObject> children = new();
  public List<Component> components = new();

  public GameObject(string name) { this.name = name; }

  public GameObject transform => this;
  public GameObject GetChild(int index) => children[index];
  public void SetActive(bool value) { activeSelf = value; }

  public T AddComponent<T>() where T : Component, new() {
    T component = new T { gameObject = this };
    components.Add(component);
    return component;
  }

  public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

  public void SendMessage(string methodName) {
    foreach (Component component in components.ToArray())
      component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
  }

  public IEnumerable<GameObject> Tree() => children.SelectMany(child => child.Tree()).Prepend(this);
  /// <summary>
  /// Inactive objects match too, unlike Unity's Find, which returns only active ones.
  /// </summary>
  public static GameObject Find(string name) => scene.Tree().FirstOrDefault(go => go.name == name);
  public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Tree().Where(go => go.tag == tag).ToArray();
}

public class Component : Object {
  public GameObject gameObject;
  public GameObject transform => gameObject;
}

public class MonoBehaviour : Component {
  public static List<IEnumerator> routines = new();

  public static void print(object message) => Console.WriteLine(message);

  public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

  public static void PassTime(float seconds) {
    foreach (IEnumerator routine in routines.ToArray()) {
      WaitForSeconds wait = routine.Current as WaitForSeconds;
      if ((wait == null || (wait.seconds -= seconds) <= 0) && !routine.MoveNext()) routines.Remove(routine);
    }
  }
}

public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

public struct Vector3 { public static Vector3 zero; public Vector3(float x, float y, float z) { } }

public struct Quaternion { }

public static class PlayerPrefs {
  static Dictionary<string, int> values = new();
  /// <summary>
  /// Values live only in memory here, while Unity saves them between runs.
  /// </summary>
  public static int GetInt(string key) => values.GetValueOrDefault(key);
  public static void SetInt(string key, int value) { values[key] = value; }
  public static void DeleteAll() => values.Clear();
}

public static class Application {
  public static string loadedLevelName;
  public static void OpenURL(string url) => Console.WriteLine("open " + url);
}
