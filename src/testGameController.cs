/*
 * Previews slime prefabs one at a time. Each spawnSlime replaces the current slime with the next
 * prefab in slimeArray and reapplies the idle and attack speed sliders to its Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class testGameController : MonoBehaviour {
	public GameObject[] slimeArray;
	public Transform slimeSpawnPoint;

	private int currentSlimeArrayIdx;
	private obj_slime currentSlime;

	public Slider slider_IdleSpeed;
	public Slider slider_AttackSpeed;

	public Text text_IdleSpeed;
	public Text text_AttackSpeed;

	// Use this for initialization
	private void Start () {
		spawnSlime();
	}

	// Update is called once per frame
	private void Update () {
		
	}

	public void spawnSlime() {
		if(currentSlime!=null) {
			DestroyObject(currentSlime.gameObject);
		}
		currentSlime = Instantiate(slimeArray[currentSlimeArrayIdx], slimeSpawnPoint).GetComponent<obj_slime>();
		// The index wraps around, so with three prefabs the order is 0, 1, 2, 0.
		currentSlimeArrayIdx = (currentSlimeArrayIdx + 1) % slimeArray.Length;
		setAnimatorParameter();
	}

	private void setAnimatorParameter() {
		changeIdleSlider();
		changeAttackSlider();
	}

	public void changeIdleSlider() {
		// Returns early when no slime exists, for example when a slider event fires before the
		// first spawn.
		if(currentSlime==null) {
			return;
		}

		text_IdleSpeed.text = slider_IdleSpeed.value.ToString();

		currentSlime.myAnimator.SetFloat("fIdleSpeed",slider_IdleSpeed.value);
	}

	public void changeAttackSlider() {
		if(currentSlime==null) {
			return;
		}

		text_AttackSpeed.text = slider_AttackSpeed.value.ToString();

		currentSlime.myAnimator.SetFloat("fAttackSpeed", slider_AttackSpeed.value);
	}

	public void hitSlime() {
		if(currentSlime==null) {
			return;
		}

		// The bool is only set here and never cleared in this class.
		currentSlime.myAnimator.SetBool("bAttack",true);
	}
}
