/*
 * Defines a component whose lifecycle methods are all empty, adding no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Clear : MonoBehaviour {
    public Clear() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
