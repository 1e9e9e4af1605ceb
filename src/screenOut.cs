/*
 * Destroys its game object once its position leaves a margin around the main camera's view.
 */
using UnityEngine;

[System.Serializable]
public class screenOut : MonoBehaviour {
    public virtual void Update () {
        var screenPoint = Camera.main.WorldToViewportPoint(transform.position);
        // Viewport coordinates run 0 to 1, so the margin is 0.2 left, below and above, and none
        // right.
        if( -0.2f <= screenPoint.x && screenPoint.x <= 1.0f
        &&  -0.2f <= screenPoint.y && screenPoint.y <= 1.2f ) {
        } else {
            Destroy(gameObject);
        }
    }
}
