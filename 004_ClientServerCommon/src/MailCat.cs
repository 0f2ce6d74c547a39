/*
 * Drives a wandering mail character as a small state machine. Without a message it alternates
 * between idling and walking to random points near marker objects. When HasNewMessage is set, it
 * plays a message idle facing the main camera. Update picks a new state only when the current
 * action ends.
 */
using UnityEngine;


public class MailCat : MonoBehaviour {
	enum ActionState
	{
		Unknown,
		Move,
		Idle,
		MessageIdle,
	}
	
	public GameObject homeFloor = null;
	
	public float moveSpeed;
	public float walkActionRate;
	public GameObject[] walkMarker;

	public AnimationClip walkAni;
	public AnimationClip idleAni;
	public AnimationClip messageIdleAni;
	
	Vector3 destPosition;
	Rect workArea;
	 
	ActionState actionState;
	
	bool hasNewMessage = false;
	public bool HasNewMessage {
		get { return hasNewMessage; }
		set { hasNewMessage = value; }
	}
	
	void Start () {
		Random.seed = System.DateTime.UtcNow.Millisecond;
		transform.position = RandomPositionOnFloor();
		transform.rotation = Quaternion.identity;
		destPosition = transform.position;
	}
	
	void Update () {
		ActionState state = ActionState.Unknown;
		
		if(!HasNewMessage) {
			if(actionState == ActionState.Idle) {	
				if(!animation.isPlaying){
					state = RandomNormalAction();
				}
			}

			else if(actionState == ActionState.Move) {
				// Exact equality works because the snap below sets the position exactly once it is
				// within one frame's step.
				if(transform.position == destPosition) {
					state = RandomNormalAction();
				}
				else if(Vector3.Distance(destPosition, transform.position) < moveSpeed * Time.deltaTime) {
					transform.position = destPosition;
				}
				else {
					Vector3 direction = destPosition - transform.position;
					direction.Normalize();
					transform.position += direction * moveSpeed * Time.deltaTime;
				}
			}
			else {
				state = RandomNormalAction();
			}
		}
		else {
			if(actionState == ActionState.MessageIdle) {
			}
			else {
				state = ActionState.MessageIdle;
			}	
		}
		
		switch(state) {
		case ActionState.Idle:
			animation.Play(idleAni.name);
			break;
			
		case ActionState.Move:
			destPosition = RandomPositionOnFloor();
			transform.LookAt(destPosition);

			// The walk clip restarts only when coming from another state, so back-to-back walks
			// keep playing smoothly.
			if(actionState != state) {
				animation.Play(walkAni.name);
			}
			
			break;
			
		case ActionState.MessageIdle:
			animation.Play(messageIdleAni.name);
			// The target height is set to the cat's own y so it turns only around the vertical
			// axis.
			Vector3 target = Camera.mainCamera.gameObject.transform.position;
			target.y = transform.position.y;
			transform.LookAt(target);
			break;
		}
		
		if(state != ActionState.Unknown) {
			actionState = state;
		}
	}
	
	ActionState RandomNormalAction() {
		return (ActionState) (Random.value < walkActionRate ? ActionState.Move : ActionState.Idle);
	}
	
	void MessageTip() {
	}
	
	void SetPosition() {
	}
	
	void MoveTo(Vector3 destPos) {
	}
	
	Vector3 RandomPositionOnFloor() {
		if(homeFloor != null) {
			GameObject fromMarker = walkMarker[Random.Range(0, walkMarker.Length)];
			GameObject toMarker = walkMarker[Random.Range(0, walkMarker.Length)];
			// Slerp treats the positions as vectors from the origin, so the point may leave the
			// straight line between the markers; the same marker can be drawn twice.
			return Vector3.Slerp(fromMarker.transform.position, toMarker.transform.position, Random.value);
		}
		return Vector3.zero;
	}
}
