/*
 * Moves an enemy tank of the third kind with the same behaviour: axis-flipping random turns on a
 * five-second timer and on every collision step, plus one Fire_Enemy_1 bullet every two seconds
 * along the current heading. Movement, turning and shooting all pause while time is frozen, the
 * game is paused or over, or the tank is stopped. Below level 19, Awake removes the tank's
 * CircleCollider2D and PointEffector2D, so that area effect only exists on later levels. Deaths
 * are reported to ManagerEnemy_3.
 */
using UnityEngine;
using System.Collections;

public class Enemy_3 : MonoBehaviour
{
	private bool isStopMove;
	private bool isHasItem;
	public GameObject Led;
	public GameObject Fire_Enemy_1;
	public GameObject PositionFire;
	public ParticleSystem ParticleSystem_Enemy_3_Dead;

	public float moveSpeed;
	private float moveSpeedX;
	private float moveSpeedY;
	private MOVE mMove;

	private ManagerEnemy_3 mManagerEnemy_3;
	public int limitLife;

	private int deriction;
	private float timeDelayShoot = 2.0f;
	private float timeDelay = 5.0f;

	void Awake()
	{
		mManagerEnemy_3 = FindObjectOfType<ManagerEnemy_3> ();

		// Random.Range with ints excludes the upper bound, so an item is carried 1 time in
		// MAX_HASITEM.
		if (Random.Range (0, Constant.MAX_HASITEM) == 0) {
			isHasItem = true;
			StartCoroutine (unActiveLed ());
		}

		// Destroy removes a component at the end of the frame, so the collider and effector are
		// still present during this Awake but gone before physics runs.
		if (TipLevel19.LEVEL < 19) {
			CircleCollider2D mCircleCollider2D = gameObject.GetComponent<CircleCollider2D> ();
			Destroy (mCircleCollider2D);

			PointEffector2D mPointEffector2D = gameObject.GetComponent<PointEffector2D> ();
			Destroy (mPointEffector2D);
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
		// Zeroing both speeds first keeps the tank from sliding into the obstacle whenever
		// AutoDeriction skips its work.
		moveSpeedX = 0;
		moveSpeedY = 0;
		AutoDeriction ();
	}

	private void AutoDeriction()
	{
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove) {
			return;
		}

		// Random.Range(2, 4) yields 2 or 3 and Random.Range(0, 2) yields 0 or 1. For example, a
		// tank moving left (1) will next move up or down, and never straight back right.
		if (deriction == 0 || deriction == 1)
			deriction = Random.Range (2, 4);
		else
			deriction = Random.Range (0, 2);

		if (deriction == 0) {
			moveSpeedX = moveSpeed;
			moveSpeedY = 0;
			// The Z angles match the sprite to the heading: 0 is up, 180 is down, 90 is left and
			// -90 is right.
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
		// The coroutine starts a new instance of itself after each turn, so the five-second cycle
		// continues until the component is stopped or destroyed.
		StartCoroutine (AutoDerictionDelay ());
	}

	private IEnumerator Shoot()
	{
		yield return new WaitForSeconds (timeDelayShoot);
		if (Time.timeScale != 0 && !ManagerGame.isGameOver && !ManagerGame.isPauseGame && !isStopMove) {
			GameObject mGameObject = (GameObject)Instantiate (Fire_Enemy_1, PositionFire.transform.position, Fire_Enemy_1.transform.rotation);
			Fire_Enemy_1 mFire_Enemy_1 = mGameObject.GetComponent<Fire_Enemy_1> ();
			mFire_Enemy_1.SetMove (mMove);
		}
		// The coroutine reschedules itself whether or not it fired, so while the game is paused it
		// only checks again every two seconds.
		StartCoroutine (Shoot ());
	}

	public bool EnemyDead(int damageOfFire)
	{
		limitLife = limitLife - damageOfFire;

		// The manager is notified once limitLife drops to zero or below; the caller decides what
		// to do with the returned true.
		if (limitLife <= 0) {
			mManagerEnemy_3.EnemyDead ();

			ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Enemy_3_Dead, transform.position, transform.rotation);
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

	public void Test() {
	}
}
