using UnityEngine;

public class obj_slime : MonoBehaviour {
    public Animator myAnimator;
}
