/*
 * Moves an enemy tank along one axis at a time and turns it to a random perpendicular heading
 * every five seconds or while it touches a collider. It fires one Fire_Enemy_1 bullet along its
 * current heading every two seconds. Update, the turn logic and the shot coroutine all do nothing
 * while time is frozen, the game is paused or over, or setStopMove(true) is in effect. EnemyDead
 * applies damage and, when life runs out, notifies ManagerEnemy_2 and spawns a death effect.
 */
using UnityEngine;
using System.Collections;

public class Enemy_2 : MonoBehaviour
{
	private bool isStopMove;
	private bool isHasItem;
	public GameObject Led;
	public GameObject Fire_Enemy_1;
	public GameObject PositionFire;
	public ParticleSystem ParticleSystem_Enemy_2_Dead;

	public float moveSpeed;
	private float moveSpeedX;
	private float moveSpeedY;
	private MOVE mMove;

	private ManagerEnemy_2 mManagerEnemy_2;
	public int limitLife;

	private int deriction;
	private float timeDelayShoot = 2.0f;
	private float timeDelay = 5.0f;

	void Awake()
	{
		mManagerEnemy_2 = FindObjectOfType<ManagerEnemy_2> ();

		// The int overload of Random.Range excludes its upper bound, so roughly one tank in
		// MAX_HASITEM carries an item, which the Led shows for 15 seconds.
		if (Random.Range (0, Constant.MAX_HASITEM) == 0) {
			isHasItem = true;
			Led.SetActive (true);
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
		// Speed is zeroed before turning, so the tank stops pushing into the obstacle even when
		// AutoDeriction returns early because the game is paused or the tank is stopped.
		moveSpeedX = 0;
		moveSpeedY = 0;
		AutoDeriction ();
	}

	private void AutoDeriction()
	{
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove) {
			return;
		}

		// The axis flips on every call: a horizontal heading (0 or 1) becomes up or down (2 or 3),
		// and a vertical heading becomes right or left. Because deriction starts at 0, the first
		// heading set from Start is always vertical.
		if (deriction == 0 || deriction == 1)
			deriction = Random.Range (2, 4);
		else
			deriction = Random.Range (0, 2);
		
		if (deriction == 0) {
			moveSpeedX = moveSpeed;
			moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, -90);
			// mMove records the heading so that Shoot can send each bullet the way the tank faces.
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
		// Each run starts a fresh copy of itself, so a turn happens every timeDelay seconds for as
		// long as the component runs.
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
		// The coroutine reschedules itself even when the shot was skipped, so firing resumes
		// within two seconds after a pause ends.
		StartCoroutine (Shoot ());
	}

	public bool EnemyDead(int damageOfFire)
	{
		limitLife = limitLife - damageOfFire;

		// This returns true only when limitLife reaches zero or below. It does not destroy the
		// tank itself, and the death effect is removed after one second.
		if (limitLife <= 0) {
			mManagerEnemy_2.EnemyDead ();

			ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Enemy_2_Dead, transform.position, transform.rotation);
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
