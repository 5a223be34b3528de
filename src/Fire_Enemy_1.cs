/*
 * Moves an enemy bullet in a straight line after SetMove gives it a heading, and plays the enemy
 * fire sound when it starts. On a collision it destroys ordinary bricks, shows a short impact
 * effect on stone or the border, and removes itself; hitting the object named Eagle removes the
 * bullet and calls ManagerPlayer.nextGameOver. Collisions with anything else leave the bullet
 * flying.
 */
using UnityEngine;

public class Fire_Enemy_1 : MonoBehaviour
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
		// Only one speed axis is set and the other stays 0, so the bullet moves strictly along the
		// tank's heading.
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

		// The bullet stays still until SetMove has been called and has set startMove.
		if (startMove) {
			transform.position = new Vector3 (transform.position.x + moveSpeedX * Time.deltaTime, transform.position.y + moveSpeedY * Time.deltaTime, transform.position.z);
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Brick") {
			Brick mBrick = other.gameObject.GetComponent<Brick> ();
			// Bricks of any other type stop the bullet without an effect or any damage.
			if (mBrick.mTYPE_BRICK == TYPE_BRICK.BRICK) {
				mBrick.BrickDestroy ();
				Destroy (other.gameObject);
			} else if (mBrick.mTYPE_BRICK == TYPE_BRICK.STONE) {

				ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Fire_Enemy, transform.position, transform.rotation);
				Destroy (mParticleSystem.gameObject, 0.5f);

			}
			Destroy (gameObject);
		} else if (other.gameObject.tag == "Border") {
			
			ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Fire_Enemy, transform.position, transform.rotation);
			Destroy (mParticleSystem.gameObject, 0.5f);

			Destroy (gameObject);
		} else if (other.gameObject.name == "Eagle") {
			Destroy (gameObject);
			mManagerPlayer.nextGameOver ();
		}
	}
}
