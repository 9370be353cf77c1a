/*
 * Defines a component with empty Start, Update and Main methods, adding no behavior.
 */
using UnityEngine;
[System.Serializable]
public class nendInter : MonoBehaviour {
    public nendInter() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
