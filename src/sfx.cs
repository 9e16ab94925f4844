/*
 * Destroys its own object as soon as the first AudioSource on it is not playing, so each spawned
 * sound removes itself.
 */
using UnityEngine;

public class sfx : MonoBehaviour {

    private AudioSource _audioBoom01 = null;

    void Start() {
        
        Component[] audioArray = GetComponents(typeof(AudioSource));
        _audioBoom01 = (AudioSource)audioArray[0];
    }

    void Update() {
        if (_audioBoom01.isPlaying == false) {
            Destroy(this.gameObject); 
        }
    }
}
