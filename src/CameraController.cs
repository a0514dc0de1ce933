/*
 * Scrolls the camera down and ends the game when it falls behind. Notifications set a Stopped,
 * Move or Fast state, and Update moves the camera by that state each frame. While not stopped,
 * Update also checks the block one row below the last broken depth. Setup must run first to
 * subscribe the handlers; the screen spans 640 units above and below the camera's local y.
 */
using UnityEngine;
using Constant;
using Manager;

public class CameraController : MonoBehaviour {

    public const float Distance = 20f;
    public float MoveSpeed;

	Constant.CameraState mState = Constant.CameraState.Stopped;
    float _orthographicSize;

    public Camera Camera { get; private set; }
    bool isStarted = false;

    void Update() {
		switch (mState) {
			case Constant.CameraState.Stopped:
			break;
			case Constant.CameraState.Move:
			Move(MoveSpeed * Time.deltaTime);
			break;
			case Constant.CameraState.Fast:
			// Fast is four times MoveSpeed; for example, MoveSpeed 50 at deltaTime 0.02 moves 1
			// unit in Move and 4 units in Fast.
			Move(MoveSpeed * 4.0f * Time.deltaTime);
			break;
			default:
			break;
		}

		if( mState != Constant.CameraState.Stopped) {
			Block block = MineManager.Instance.Grid.GetBlock (0, GameManager.Instance.LastBrokenDepth + 1);
			// Checked only once a depth has been broken and the block has a view; game over fires
			// when that view's bottom lies above the screen top.
			if (GameManager.Instance.LastBrokenDepth > 0 
				&& block.View != null
				&& this.TopOfScreen() < block.View.GetBottomY()) {
				NotificationManager.Instance.Notify (NotificationType.GAMEOVER);
			}
		}
    }

    public void Reset() {
        mState = CameraState.Stopped;
        transform.localPosition = Vector3.zero;
        isStarted = false;
    }

    public void SetState( Constant.CameraState state ) {
    	mState = state;
    }
    
    public float TopOfScreen() {
        return transform.localPosition.y + 640.0f;
    }

    public float BottomOfScreen() {
        return transform.localPosition.y - 640.0f;
    }

    protected void Move( float offset ) {
        // Subtracting from y moves the camera down.
        transform.localPosition -= new Vector3( 0, offset, 0 );
    }

    public void Setup( int width ) {
        Camera = GetComponent<Camera>();
        NotificationManager.Instance.Subscribe( NotificationType.BLOCK_CLICK, OnBlockClick );
        NotificationManager.Instance.Subscribe( NotificationType.PICK_CD_START, OnPickCdStart );
		NotificationManager.Instance.Subscribe( NotificationType.PICK_CD_END, OnPickCdEnd );
		
    }

	void OnPickCdEnd(MessageObject message){
		mState = CameraState.Fast;
	}
	void OnPickCdStart(MessageObject message){
		mState = CameraState.Stopped;
	}

    void OnBlockClick( MessageObject message ) {
        var block = message.MsgValue as Block;
        // Only the first hittable block click starts scrolling; isStarted stays true until Reset.
        if ( !isStarted && null != block && block.CanBeHit() ) {
            isStarted = true;
            SetState( CameraState.Move );
        }
    }
}
