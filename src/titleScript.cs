/*
 * Loads level01 when Z is pressed, while a repeating coroutine blinks a prompt by clearing its
 * text and then refilling it, each phase lasting brinkTime seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class titleScript : MonoBehaviour {
    public GUIText keyInputText;
    public float brinkTime;
    bool waitedFlag;

    public titleScript() {
        brinkTime = 1.0f;
    }
    public virtual void Update () {
        if( Input.GetKeyDown( "z" ) ) {
            Application.LoadLevel( "level01" );
        }
        // The coroutine sets this flag at once, so only one blink cycle runs, and Update starts
        // another once a cycle ends.
        if( !waitedFlag ) {
            StartCoroutine( brinkKeyInput() );
        }
    }

    public virtual IEnumerator brinkKeyInput() {
        waitedFlag = true;
        keyInputText.text = string.Empty;
        yield return new WaitForSeconds( brinkTime );
        keyInputText.text = "Press Z key down";
        yield return new WaitForSeconds( brinkTime );
        waitedFlag = false;
    }
}
