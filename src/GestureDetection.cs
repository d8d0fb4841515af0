/*
 * Reads the first touch each frame during play and classifies it as a swipe by its dominant axis
 * of displacement. Vertical swipes call down (attack) or up (jump, a 6-unit lerp along z).
 * Horizontal swipes call left or right, which lerp this object 3.5 units sideways. The static
 * jumping and hitting flags let collision handlers and JumpSound react to the player's action. Any
 * action sets invalid, so a touch fires at most one action until the next Began.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class GestureDetection : MonoBehaviour
{
	/// <summary>
	/// Screen position where the current touch began, and the origin of every displacement in
	/// Update.
	/// </summary>
	public Vector2 startPos;
    public float speed = 1.0f;
    public float minSwipeDist;
    /// <summary>
    /// Start overwrites these initial values.
    /// </summary>
    public float comfortZoneVerticalSwipe = 350;
    public float comfortZoneHorizontalSwipe = 350;
    /// <summary>
    /// Start sets this to 50. A Moved touch farther than this from startPos gets classified.
    /// </summary>
    public float minSwipeDistance;
    public float comfortZoneVerticalSwipe1 = 350;
    public float comfortZoneHorizontalSwipe1 = 350;
    /// <summary>
    /// Start sets this to 30. It is the distance threshold for the classification done at Ended.
    /// </summary>
    public float minSwipeDistance1  ;
    public bool moving;
    public bool invalid;
    /// <summary>
    /// Marks that the Moved phase has classified this touch, so Moved classifies once per touch
    /// even if no action fired.
    /// </summary>
    public bool inside;
    /// <summary>
    /// Static and shared: set by up, and cleared by collision handlers when the run ends. JumpSound
    /// watches its rising edge.
    /// </summary>
    public static bool jumping;
    /// <summary>
    /// Set by down. Collision handlers read it to decide whether contact kills the enemy or ends
    /// the run.
    /// </summary>
    public static bool hitting;
    //speed mods
    public float swipedistance = 4.0f;
    public float mynormalheight = 10.0f;
    public float previousHeight;
    // Eric object
    public GameObject Eric;

    public AudioClip swordSound;
    public AudioClip jumpSound;
    public bool first;
    public float xdisp;
    public float ydisp;
    public float xdisp1;
    public float ydisp1;

	/// <summary>
	/// Searches this object and all descendants and plays "Idle" on each one named "Lion_Run".
	/// </summary>
	public virtual void goIdle()
	{
		Component[] components = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in components) {
			if (child.name == "Lion_Run") {
				((Animation)child.GetComponent(typeof(Animation))).Play("Idle");
			}
		}
	}

	/// <summary>
	/// Converts the boxed argument with RuntimeServices.ToBool: true targets +3.5 on x, false
	/// targets −3.5. The z target also advances by Time.deltaTime times
	/// myFirstPersonController.forwardSpeed.
	/// </summary>
	public virtual void updateSwipe(object right)
	{
		if (RuntimeServices.ToBool(right)) {
			StartCoroutine(MoveObject(transform, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(transform.position.x + 3.5f, transform.position.y,transform.position.z + Time.deltaTime * myFirstPersonController.forwardSpeed), 0.1f));
		} else {
			StartCoroutine(MoveObject(transform, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(transform.position.x - 3.5f, transform.position.y,transform.position.z + Time.deltaTime * myFirstPersonController.forwardSpeed), 0.1f));
		}
	}

	/// <summary>
	/// Same frame-by-frame lerp as MoveObject. Used only by up.
	/// </summary>
	public virtual IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	/// <summary>
	/// Moves by advancing i by Time.deltaTime / time each frame. For example, 0.1 seconds at 60 fps
	/// is about 6 frames. Vector3.Lerp clamps i, so overshoot still lands on endPos.
	/// </summary>
	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	public virtual void Start()
	{
		comfortZoneVerticalSwipe = 50;
		comfortZoneHorizontalSwipe = 250;
		this.xdisp = 0;
		this.ydisp = 0;
		this.xdisp1 = 0;
		this.ydisp1 = 0;
		// These two assignments replace the earlier ones, leaving 50 and 66.
		comfortZoneVerticalSwipe = 50;
		comfortZoneHorizontalSwipe = 66;
		minSwipeDistance = 50;
		comfortZoneVerticalSwipe1 = 50;
		comfortZoneHorizontalSwipe1 = 50;
		minSwipeDistance1 = 30;
	}

	public virtual void Update()
	{
		Touch touch;
		float movedDistance;
		float endedDistance;
		// Only the first touch is examined. Outside play, touches are ignored entirely.
		if (Input.touchCount > 0) {
			if (PONMenu.playing) {
				touch = Input.touches[0];
				switch (touch.phase) {
				case TouchPhase.Began: {
						this.moving = false;
						this.startPos = touch.position;
						this.first = true;
						this.inside = false;
						this.invalid = false;
						break;
					}
				case TouchPhase.Moved: {
						movedDistance = (touch.position - this.startPos).magnitude;
						// Example: with minSwipeDistance 50, a finger 30 right and 40 up has moved
						// exactly 50. That is not enough, and any farther movement triggers
						// classification.
						if (!(movedDistance <= this.minSwipeDistance) && !this.inside) {
							this.xdisp = Mathf.Abs(touch.position.x - this.startPos.x);
							this.ydisp = Mathf.Abs(touch.position.y - this.startPos.y);
							this.inside = true;
							// Ties count as vertical. For example, dx 20 and dy −60 is vertical
							// with a negative sign, so down is called.
							if (this.xdisp <= this.ydisp && !this.invalid) {
								if (Mathf.Sign(touch.position.y - this.startPos.y) <= 0) {
									down();
								} else {
									up();
								}
							}
							if (this.xdisp > this.ydisp && !this.invalid) {
								if (Mathf.Sign(touch.position.x - this.startPos.x) < 0) {
									// Example: from x 0, one left lerps to −3.5. A second left is
									// refused because x is no longer above −2.
									if (transform.position.x > -2) {
										left();
									}
								} else if (Mathf.Sign(touch.position.x - this.startPos.x) > 0) {
									if (transform.position.x < 2) {
										right();
									}
								}
							}
						}
						break;
					}
				case TouchPhase.Stationary: {
						break;
					}
				// Classifies a touch that no action has handled, using the lower threshold of 30.
				// A finger that moved 40 and lifted, never passing 50 during Moved, is still
				// classified here. The sideways bounds here are ±1.5 instead of ±2.
				case TouchPhase.Ended: {
		                if (this.invalid) {
		                    break;
		                }
		                endedDistance = (touch.position - this.startPos).magnitude;
		                if (endedDistance <= this.minSwipeDistance1) {
		                    break;
		                }
		                this.inside = true;
		                this.xdisp1 = Mathf.Abs(touch.position.x - this.startPos.x);
		                this.ydisp1 = Mathf.Abs(touch.position.y - this.startPos.y);
		                if (this.xdisp1 <= this.ydisp1 && !this.invalid) {
		                    if (Mathf.Sign(touch.position.y - this.startPos.y) <= 0) {
		                        down();
		                    } else {
		                        up();
		                    }
		                } else {
		                    if (this.xdisp1 > this.ydisp1 && !this.invalid) {
		                        if (Mathf.Sign(touch.position.x - this.startPos.x) < 0) {
		                            if (transform.position.x > -1.5f) {
		                                left();
		                            }
		                        } else if (Mathf.Sign(touch.position.x - this.startPos.x) > 0) {
		                            if (transform.position.x < 1.5f) {
		                                right();
		                            }
		                        }
		                    }
		                }
		                this.inside = true;
		                break;
		            }
				case TouchPhase.Canceled: {
						break;
					}
				default: {
						break;
					}
				}
			}
		}
		// Recorded every frame, whether or not a touch is present.
		this.previousHeight = transform.position.y;
	}

	/// <summary>
	/// Sets invalid before starting the lerp, so the same touch cannot trigger a second action.
	/// </summary>
	public virtual void left()
	{
		this.moving = true;
		this.invalid = true;
		updateSwipe(false);
	}

	public virtual void right()
	{
		this.moving = true;
		this.invalid = true;
		updateSwipe(true);
	}

	/// <summary>
	/// Does nothing while Eric's "jump" is playing. In that case invalid stays false, so the same
	/// touch can be classified again at Ended.
	/// </summary>
	public virtual void up()
	{
        if (!((Animation)Eric.transform.GetComponent(typeof(Animation))).IsPlaying("jump")) {
			this.moving = true;
			this.invalid = true;
			((Animation)Eric.transform.GetComponent(typeof(Animation))).Play("jump");
			((Animation)Eric.transform.GetComponent(typeof(Animation))).PlayQueued("run");
			StartCoroutine(jumpObject(transform, transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z + 6), 0.2f));
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
			((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(jumpSound);
			jumping = true; 
		}
	}

	/// <summary>
	/// Has no animation guard: every down swipe restarts the attack and sets the static hitting
	/// flag.
	/// </summary>
	public virtual void down()
	{
		this.moving = true;
		hitting = true;
		this.invalid = true;
		((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
		((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(swordSound);
		((Animation)Eric.transform.GetComponent(typeof(Animation))).Play("attack");
		((Animation)Eric.transform.GetComponent(typeof(Animation))).PlayQueued("run");
	}

	/// <summary>
	/// Sets both distances to 50. Update reads only minSwipeDistance.
	/// </summary>
	public virtual void Main()
	{
		minSwipeDist = 50;
		minSwipeDistance = 50;
	}
}
