/*
 * Exposes a public array of audio sources, and its per-frame update is empty.
 */
using UnityEngine;

[System.Serializable]
public class soundController : MonoBehaviour {
    public AudioSource[] audio;

    public virtual void Update () {
    }
}
