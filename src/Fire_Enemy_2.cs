/*
 * Moves a silent enemy bullet along a heading set by SetMove. It destroys BRICK-type bricks,
 * disappears on any brick or the border, and on hitting the object named Eagle calls
 * ManagerPlayer.nextGameOver. It plays no sound and spawns no impact effect.
 */
using UnityEngine;

public class Fire_Enemy_2 : MonoBehaviour
{
	public float moveSpeed;
	private float moveSpeedX;
	private float moveSpeedY;

	public bool startMove;
	private ManagerPlayer mManagerPlayer;

	void Awake()
	{
		mManagerPlayer = FindObjectOfType<ManagerPlayer> ();
	}

	void Start ()
	{
		
	}

	public void SetMove(MOVE mMove)
	{
		// Only the axis of the heading gets a speed; the bullet does not move until startMove is
		// set at the end.
		if (mMove == MOVE.RIGHT) {
			moveSpeedX = moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, -90);
		} else if (mMove == MOVE.LEFT) {
			moveSpeedX = -moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 90);
		} else if (mMove == MOVE.UP) {
			moveSpeedY = moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 0);
		} else if (mMove == MOVE.DOWN) {
			moveSpeedY = -moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 180);
		}

		startMove = true;
	}

	void Update ()
	{
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame) {
			return;
		}

		if (startMove) {
			transform.position = new Vector3 (transform.position.x + moveSpeedX * Time.deltaTime, transform.position.y + moveSpeedY * Time.deltaTime, transform.position.z);
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Brick") {
			Brick mBrick = other.gameObject.GetComponent<Brick> ();
			// Stone and other brick types absorb the bullet but stay intact.
			if (mBrick.mTYPE_BRICK == TYPE_BRICK.BRICK) {
				mBrick.BrickDestroy ();
				Destroy (other.gameObject);
			}
			Destroy (gameObject);
		} else if (other.gameObject.tag == "Border") {
			Destroy (gameObject);
		} else if (other.gameObject.name == "Eagle") {
			// The bullet is destroyed before the game-over call, so it cannot trigger a second
			// hit.
			Destroy (gameObject);
			mManagerPlayer.nextGameOver ();
		}
	}
}
