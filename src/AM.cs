/*
 * Plays a clip once on this object's AudioSource, only while sound is on.
 */
using UnityEngine;

public class AM : MonoBehaviour {
    public void playSound(AudioClip clip) {
        if (model_GV.bSoundIsOn) {
            GetComponent<AudioSource>().PlayOneShot(clip);
        }
    }
}
