/*
 * Update has an empty body, so this component does no per-frame work.
 */
using UnityEngine;

public class textLabelUpdateScript : MonoBehaviour {
  void Update() {
  }
} 
