/*
 * Drives a player shell. SetMove picks an axis velocity and a facing, and Update then moves the
 * shell each frame unless time is frozen, the game is over or it is paused. OnCollisionEnter2D
 * first resolves bricks, borders, enemy shells and the eagle. A second chain then checks the four
 * enemy tags, applies counterDamage through EnemyDead, and spawns an item when the killed enemy
 * carries one. Damage starts from damageOfFire in Awake and can be raised with damageOfFireUP
 * before SetMove. OnDestroy reports to ManagerPlayer through FireDestroy, so its count of live
 * shells drops.
 */
using UnityEngine;

public class Fire2 : MonoBehaviour {
	public float moveSpeed;

	/// <summary>
	/// Per-axis velocity in units per second; SetMove sets only the chosen axis, and the other
	/// keeps its default of zero.
	/// </summary>
	private float moveSpeedX;
	private float moveSpeedY;

	/// <summary>
	/// Update moves the shell only once this is true, so a shell spawned without SetMove stays
	/// where it was placed.
	/// </summary>
	public bool startMove;

	private ManagerPlayer mManagerPlayer;
	private ManagerAudioPlay mManagerAudioPlay;
	private ManagerItem mManagerItem;

	public ParticleSystem ParticleSystem_Fire_Player;

	public int damageOfFire;
	/// <summary>
	/// Damage actually dealt. Awake runs during Instantiate, so boosts the spawner applies
	/// afterwards through damageOfFireUP are not overwritten.
	/// </summary>
	int counterDamage;

	void Awake ()
	{
		mManagerPlayer = FindObjectOfType<ManagerPlayer> ();
		mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay> ();
		mManagerItem = FindObjectOfType<ManagerItem> ();

		counterDamage = damageOfFire;
	}

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Sets a signed speed on one axis and rotates about z to face it; for example, RIGHT with
	/// moveSpeed 10 gives moveSpeedX 10 and -90 degrees. Any other MOVE value leaves both speeds at
	/// zero but still sets startMove.
	/// </summary>
	public void SetMove(MOVE mMove)
	{
		if (mMove == MOVE.RIGHT) {
			this.moveSpeedX = moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, -90);
		} else if (mMove == MOVE.LEFT) {
			this.moveSpeedX = -moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 90);
		} else if (mMove == MOVE.UP) {
			this.moveSpeedY = moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 0);
		} else if (mMove == MOVE.DOWN) {
			this.moveSpeedY = -moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 180);
		}

		startMove = true;
	}

	// Update is called once per frame
	void Update () {
		//Time.timeScale == 0: l u  Game
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame)
		{
			return;
		} 

		// Advances by speed times frame time; for example, moveSpeedY 10 over a 0.02 s frame moves
		// 0.2 units.
		if (startMove) {
			transform.position = new Vector3 (transform.position.x + moveSpeedX * Time.deltaTime,
				transform.position.y + moveSpeedY * Time.deltaTime, transform.position.z);
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		// A brick is removed along with the shell; stone only stops the shell and shows the hit
		// effect.
		if (other.gameObject.tag == "Brick") {
			Brick mBrick = other.gameObject.GetComponent<Brick> ();
			if (mBrick.mTYPE_BRICK == TYPE_BRICK.BRICK) {
				mBrick.BrickDestroy ();
				GameObject.Destroy (other.gameObject);
			} else if (mBrick.mTYPE_BRICK == TYPE_BRICK.STONE) {
				createParticleSystem_Fire_Player ();
			}

			GameObject.Destroy (this.gameObject);
		} else if (other.gameObject.tag == "Border") {
			createParticleSystem_Fire_Player ();
			GameObject.Destroy (this.gameObject);
		}
		else if (other.gameObject.tag == "FireEnemy") {
			createParticleSystem_Fire_Player ();
			GameObject.Destroy (other.gameObject);
			GameObject.Destroy (this.gameObject);
		} else if (other.gameObject.name == "Eagle") {
			GameObject.Destroy (this.gameObject);
			mManagerPlayer.nextGameOver ();
		}

		// This chain runs even after the first one has handled the hit. The tags differ, so at
		// most one branch of each chain applies.
		bool isCreateExplosion = false;
		if (other.gameObject.tag == "Enemy_1") {
			Enemy_1 mEnemy = other.gameObject.GetComponent<Enemy_1> ();
			// EnemyDead receives the current damage, and a true result removes the enemy;
			// otherwise only the hit effect is shown.
			if (mEnemy.EnemyDead (counterDamage)) {
				mManagerAudioPlay.ExplosionPlay ();
				if (mEnemy.getHasItem()) {
					mManagerItem.createItem ();
				}
				GameObject.Destroy (other.gameObject);
			} else {
				isCreateExplosion = true;
			}

			GameObject.Destroy (this.gameObject);
		} else if (other.gameObject.tag == "Enemy_2") {
			Enemy_2 mEnemy = other.gameObject.GetComponent<Enemy_2> ();
			if (mEnemy.EnemyDead (counterDamage)) {
				mManagerAudioPlay.ExplosionPlay ();
				if (mEnemy.getHasItem()) {
					mManagerItem.createItem ();
				}
				GameObject.Destroy (other.gameObject);
			} else {
				isCreateExplosion = true;
			}

			GameObject.Destroy (this.gameObject);
		} else if (other.gameObject.tag == "Enemy_3") {
			Enemy_3 mEnemy = other.gameObject.GetComponent<Enemy_3> ();
			if (mEnemy.EnemyDead(counterDamage)) {
				mManagerAudioPlay.ExplosionPlay ();
				if (mEnemy.getHasItem()) {
					mManagerItem.createItem ();
				}
				GameObject.Destroy (other.gameObject);
			} else {
				isCreateExplosion = true;
			}

			GameObject.Destroy (this.gameObject);
		} else if (other.gameObject.tag == "Enemy_4") {
			Enemy_4 mEnemy = other.gameObject.GetComponent<Enemy_4> ();
			if (mEnemy.EnemyDead(counterDamage)) {
				mManagerAudioPlay.ExplosionPlay ();
				if (mEnemy.getHasItem()) {
					mManagerItem.createItem ();
				}
				GameObject.Destroy (other.gameObject);
			} else {
				isCreateExplosion = true;
			}

			GameObject.Destroy (this.gameObject);
		}

		if (isCreateExplosion) {
			createParticleSystem_Fire_Player ();
		}
	}

	public void createParticleSystem_Fire_Player()
	{
		ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Fire_Player, transform.position, transform.rotation);
		// The effect object is removed after half a second, whatever its own duration.
		Destroy (mParticleSystem.gameObject, 0.5f);
	}

	void OnDestroy()
	{
		// Every destruction of the shell, on any branch, lowers the live-shell count that
		// ManagerPlayer.Fire checks against limitFire.
		mManagerPlayer.FireDestroy ();
	}

	public void damageOfFireUP(int Up)
	{
		counterDamage+= Up;
	}

	public void resetDamageOfFire()
	{
		counterDamage = damageOfFire;
	}

	public int getDamageCurrent()
	{
		return counterDamage;
	}

	/// <summary>
	/// Example: moveSpeed 10 and speedUp 5 give 15, and an axis already moving at -10 becomes -15.
	/// </summary>
	public void SetSpeedUp(float speedUp)
	{
		// Only axes that are already moving are updated, and they keep their sign. Called before
		// SetMove, this only raises moveSpeed, which SetMove then uses.
		moveSpeed += speedUp;
		if (moveSpeedX != 0) {
			moveSpeedX = moveSpeedX > 0 ? moveSpeed : -moveSpeed;
		}

		if (moveSpeedY != 0) {
			moveSpeedY = moveSpeedY > 0 ? moveSpeed : -moveSpeed;
		}
	}
}
