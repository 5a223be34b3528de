/*
 * Moves the twin-shot enemy bullet along the heading given by SetMove and plays the enemy fire
 * sound on start. Unlike the other enemy bullets, it destroys every brick it hits regardless of
 * type, including stone. It shows an impact effect only on the border, and it triggers
 * ManagerPlayer.nextGameOver when it hits the object named Eagle.
 */
using UnityEngine;

public class Fire_Enemy_4 : MonoBehaviour
{
	public float moveSpeed;
	private float moveSpeedX;
	private float moveSpeedY;

	public bool startMove;
	private ManagerPlayer mManagerPlayer;

	private ManagerAudioPlay mManagerAudioPlay;
	public ParticleSystem ParticleSystem_Fire_Enemy;

	void Awake()
	{
		mManagerPlayer = FindObjectOfType<ManagerPlayer> ();
		mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay> ();
	}

	void Start ()
	{
		mManagerAudioPlay.EnemyFirePlay ();
	}

	public void SetMove(MOVE mMove)
	{
		// Only one axis receives speed, matching the firing tank's heading.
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
			// There is no TYPE_BRICK check here, so stone is broken as well.
			mBrick.BrickDestroy ();
			Destroy (other.gameObject);

			Destroy (gameObject);
		} else if (other.gameObject.tag == "Border") {

			// The impact effect is removed after half a second, independently of the bullet.
			ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Fire_Enemy, transform.position, transform.rotation);
			Destroy (mParticleSystem.gameObject, 0.5f);

			Destroy (gameObject);
		} else if (other.gameObject.name == "Eagle") {
			// The bullet is removed before the game-over call, so it cannot trigger a second hit.
			Destroy (gameObject);
			mManagerPlayer.nextGameOver ();
		}
	}
}
