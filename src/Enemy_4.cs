/*
 * Moves an enemy tank that fires twin shots. It travels on one axis, switches to a random
 * perpendicular heading every five seconds or while in contact with a collider, and every two
 * seconds spawns two Fire_Enemy_4 bullets, one at each of the first two Point transforms, both
 * flying along the current heading. All movement and firing halt while time is frozen, the game is
 * paused or over, or setStopMove(true) applies. EnemyDead reduces life and reports the kill to
 * ManagerEnemy_4 once it reaches zero.
 */
using UnityEngine;
using System.Collections;

public class Enemy_4 : MonoBehaviour
{
	/// <summary>
	/// Shoot reads Point[0] and Point[1], so this array needs at least two muzzle transforms
	/// assigned.
	/// </summary>
	public GameObject[] Point;

	private bool isStopMove;
	private bool isHasItem;
	public GameObject Led;
	public GameObject Fire_Enemy_4;
	public ParticleSystem ParticleSystem_Enemy_4_Dead;

	public float moveSpeed;
	private float moveSpeedX;
	private float moveSpeedY;
	private MOVE mMove;

	private ManagerEnemy_4 mManagerEnemy_4;
	public int limitLife;

	private int deriction;
	private float timeDelayShoot = 2.0f;
	private float timeDelay = 5.0f;

	void Awake()
	{
		mManagerEnemy_4 = FindObjectOfType<ManagerEnemy_4> ();

		// This gives roughly a 1 in MAX_HASITEM chance, since the int overload of Random.Range
		// excludes its upper bound. The flag clears after 15 seconds.
		if (Random.Range (0, Constant.MAX_HASITEM) == 0) {
			isHasItem = true;
			StartCoroutine (unActiveLed ());
		}
	}

	private IEnumerator unActiveLed()
	{
		yield return new WaitForSeconds (15.0f);
		isHasItem = false;
		Led.SetActive (false);
	}

	void Start ()
	{
		AutoDeriction ();
		StartCoroutine (AutoDerictionDelay());
		StartCoroutine (Shoot ());
	}

	void Update ()
	{
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove) {
			return;
		}

		transform.position = new Vector3 (transform.position.x + moveSpeedX * Time.deltaTime, transform.position.y + moveSpeedY * Time.deltaTime, transform.position.z);
	}

	void OnCollisionStay2D(Collision2D other)
	{
		// Speed is cleared first so the tank stays put against the obstacle if the turn is
		// skipped. Each physics step of contact forces another perpendicular turn.
		moveSpeedX = 0;
		moveSpeedY = 0;
		AutoDeriction ();
	}

	private void AutoDeriction()
	{
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove) {
			return;
		}

		// Alternates axes: horizontal headings 0 and 1 lead to vertical headings 2 and 3, and the
		// reverse. The initial value 0 makes the first heading vertical.
		if (deriction == 0 || deriction == 1)
			deriction = Random.Range (2, 4);
		else
			deriction = Random.Range (0, 2);

		if (deriction == 0) {
			moveSpeedX = moveSpeed;
			moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, -90);
			mMove = MOVE.RIGHT;
		} else if (deriction == 1) {
			moveSpeedX = -moveSpeed;
			moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, 90);
			mMove = MOVE.LEFT;
		} else if (deriction == 2) {
			moveSpeedX = 0;
			moveSpeedY = moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 0);
			mMove = MOVE.UP;
		} else if (deriction == 3) {
			moveSpeedX = 0;
			moveSpeedY = -moveSpeed;
			transform.eulerAngles = new Vector3 (0, 0, 180);
			mMove = MOVE.DOWN;
		}
	}

	private IEnumerator AutoDerictionDelay()
	{
		yield return new WaitForSeconds (timeDelay);
		AutoDeriction ();
		StartCoroutine (AutoDerictionDelay ());
	}

	private IEnumerator Shoot()
	{
		yield return new WaitForSeconds (timeDelayShoot);
		if (Time.timeScale != 0 && !ManagerGame.isGameOver && !ManagerGame.isPauseGame && !isStopMove) {
			// Both bullets use the prefab's own rotation, and SetMove then turns each one to match
			// mMove.
			GameObject mGameObject_1 = (GameObject)Instantiate (Fire_Enemy_4, Point[0].transform.position, Fire_Enemy_4.transform.rotation);
			Fire_Enemy_4 mFire_Enemy_4 = mGameObject_1.GetComponent<Fire_Enemy_4> ();
			mFire_Enemy_4.SetMove (mMove);

			GameObject mGameObject_2 = (GameObject)Instantiate (Fire_Enemy_4, Point[1].transform.position, Fire_Enemy_4.transform.rotation);
			Fire_Enemy_4 mFire_Enemy_4_2 = mGameObject_2.GetComponent<Fire_Enemy_4> ();
			mFire_Enemy_4_2.SetMove (mMove);
		}
		// The shot timer restarts unconditionally, so skipped shots during a pause simply wait for
		// the next two-second tick.
		StartCoroutine (Shoot ());
	}

	public bool EnemyDead(int damageOfFire)
	{
		limitLife = limitLife - damageOfFire;

		// True marks the lethal hit; the particle effect is cleaned up after one second, while the
		// tank itself is left to the caller.
		if (limitLife <= 0) {
			mManagerEnemy_4.EnemyDead ();

			ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Enemy_4_Dead, transform.position, transform.rotation);
			Destroy (mParticleSystem.gameObject, 1.0f);

			return true;
		}

		return false;
	}

	public bool getHasItem()
	{
		return isHasItem;
	}

	public void setStopMove(bool isStop)
	{
		isStopMove = isStop;
	}
}
