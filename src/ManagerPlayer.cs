/*
 * Controls the player tank: movement from the arrow keys or the on-screen Controller, shooting,
 * hits, lives, pickups and the shield. Fire spawns shells through createFire and counts live ones
 * in counterFire, which each shell lowers through FireDestroy. An enemy shell downgrades a level-2
 * tank or kills the player; playerDead hides the tank and waits, then ResetPosition spends a life
 * or ends the game. Upgrades are written to PlayerPrefs in OnDestroy and read back by loadItem in
 * Start, so they carry into the next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using AssemblyCSharp;

public class ManagerPlayer : MonoBehaviour, IController {

	public GameObject TankLevel2;
	public GameObject TankLevel1;
	bool isTankLevel2 ;

	public ParticleSystem SwitchPlayerEffect;

	public GameObject[] Point;

	/// <summary>
	/// While set, Fire skips both the live-shell limit and the shot delay.
	/// </summary>
	bool isItemFire;
	ManagerProtectRoundEagle mManagerProtectRoundEagle;

	public ParticleSystem ParticleSystem_Player_Dead;
	public ParticleSystem ParticleSystem_Eagle_Dead;

	public GameObject Eagle;

	public GameObject[] listFire;
	/// <summary>
	/// Index into listFire: 0 spawns Fire1 and 1 spawns Fire2.
	/// </summary>
	int indexFire;

	public GameObject PositionFire;
	public Text txtLife;
	public GameObject ProtectiveRound;
	public int timeDelayProtectiveRound;

	ManagerAudioPlay mManagerAudioPlay;

	public int Life;
	int counterLife;
	/// <summary>
	/// Shells currently counted as alive; a limited shot is refused once this reaches limitFire.
	/// </summary>
	int counterFire;
	/// <summary>
	/// Minimum gap between limited shots, enforced by delayFire through isFire.
	/// </summary>
	float timeShootDelay = 0.2f;
	int limitFire = 3;
	bool isFire = true;

	Vector3 PositionStart;

	/// <summary>
	/// Last facing direction, used as the direction of new shells even while the tank is stopped.
	/// </summary>
	MOVE mMOVEPlayer;

	Controller mController;
	public float moveSpeed;
	float moveSpeedX;
	float moveSpeedY;

	public float speedUp;
	bool isSpeedUp;
	ManagerEnemy mManagerEnemy;

	/// <summary>
	/// True during the respawn wait in playerDead; Fire ignores input while it is set.
	/// </summary>
	bool isWaitForSecondsReset;
	/// <summary>
	/// Handle of the running shield timer, kept so that a new activation can cancel the old one.
	/// </summary>
	Coroutine mUnactiveProtectiveRound;

	//Source move trong Controller
	void IController.ControllerMove(MOVE mMove)
	{
		// Each direction zeroes the other axis. Any other value stops the tank but keeps the last
		// facing.
		if (mMove == MOVE.RIGHT) {
			this.moveSpeedX = moveSpeed;
			this.moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, -90);
			mMOVEPlayer = mMove;
		} else if (mMove == MOVE.LEFT) {
			this.moveSpeedX = -moveSpeed;
			this.moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, 90);
			mMOVEPlayer = mMove;
		} else if (mMove == MOVE.UP) {
			this.moveSpeedY = moveSpeed;
			this.moveSpeedX = 0;
			transform.eulerAngles = new Vector3 (0, 0, 0);
			mMOVEPlayer = mMove;
		} else if (mMove == MOVE.DOWN) {
			this.moveSpeedY = -moveSpeed;
			this.moveSpeedX = 0;
			transform.eulerAngles = new Vector3 (0, 0, 180);
			mMOVEPlayer = mMove;
		} else {
			moveSpeedX = 0;
			moveSpeedY = 0;
		}
	}

	void Awake ()
	{
		PositionStart = transform.position;
		moveSpeedX = 0;
		moveSpeedY = 0;
		mMOVEPlayer = MOVE.UP;

		counterLife = Life;
		// newStar mirrors the remaining lives and is what nextCongratulations saves as the level's
		// stars.
		ManagerGame.newStar = counterLife;

		mController = FindObjectOfType<Controller> ();
		// Registers this tank so the on-screen Controller can call ControllerMove.
		mController.setIController (this);

		mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay> ();
		mManagerEnemy = FindObjectOfType<ManagerEnemy> ();
		mManagerProtectRoundEagle = FindObjectOfType<ManagerProtectRoundEagle> ();
		if (PlayerPrefs.GetInt (Constant.KEY_SOUND, 1) == 1) {
			mManagerAudioPlay.MusicPlayPlay ();
		}
	}

	// Use this for initialization
	void Start () {
		// The lives label leaves out the tank in play; for example, Life 3 shows x 2.
		txtLife.text = "x " + (counterLife - 1);
		activeProtectiveRound (timeDelayProtectiveRound);
		// loadItem runs after Awake has set the base values; a saved speed boost is added to
		// moveSpeed once per scene.
		loadItem ();
	}
	
	// Update is called once per frame
	void Update () {
		//Time.timeScale == 0: game paused
		if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame)
		{
			return;
		} 

		if (Input.GetKey (KeyCode.RightArrow)) {
			this.moveSpeedX = moveSpeed;
			this.moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, -90);
			mMOVEPlayer = MOVE.RIGHT;
		} else if (Input.GetKey (KeyCode.LeftArrow)) {
			this.moveSpeedX = -moveSpeed;
			this.moveSpeedY = 0;
			transform.eulerAngles = new Vector3 (0, 0, 90);
			mMOVEPlayer = MOVE.LEFT;
		} else if (Input.GetKey (KeyCode.UpArrow)) {
			this.moveSpeedY = moveSpeed;
			this.moveSpeedX = 0;
			transform.eulerAngles = new Vector3 (0, 0, 0);
			mMOVEPlayer = MOVE.UP;
		} else if (Input.GetKey (KeyCode.DownArrow)) {
			this.moveSpeedY = -moveSpeed;
			this.moveSpeedX = 0;
			transform.eulerAngles = new Vector3 (0, 0, 180);
			mMOVEPlayer = MOVE.DOWN;
		} else if (Input.GetKeyUp (KeyCode.RightArrow) || Input.GetKeyUp (KeyCode.LeftArrow)
			|| Input.GetKeyUp (KeyCode.UpArrow) || Input.GetKeyUp (KeyCode.DownArrow)) {
			// Reached only when no arrow key is held, so releasing one key while another is down
			// keeps the tank moving.
			moveSpeedX = 0;
			moveSpeedY = 0;
		}

		if (Input.GetKeyDown (KeyCode.Space)) {
			Fire ();
		} else if (Input.GetKeyUp (KeyCode.Space)) {
			FireUp ();
		}

		// Every handler zeroes the other axis, so at most one branch moves the tank.
		if (moveSpeedX != 0) {
			transform.position = new Vector3(transform.position.x + moveSpeedX*Time.deltaTime, 
				transform.position.y, transform.position.z);
		}else if (moveSpeedY != 0) {
			transform.position = new Vector3(transform.position.x, transform.position.y +
				moveSpeedY*Time.deltaTime, transform.position.z);
		}

	}

	public void Fire()
	{
		if (isWaitForSecondsReset) {
			return;
		}
		// With the fire item, shots ignore the limit and the delay; a level-2 tank fires two
		// shells, from Point[0] and Point[1].
		if (isItemFire) {
			if (isTankLevel2) {
				createFire (Point [0].transform.position);
				createFire (Point [1].transform.position);
			} else {
				createFire (PositionFire.transform.position);
			}
		} else {
			// Without the fire item, a shot needs fewer than limitFire counted shells and the
			// delay to have passed; with three counted, nothing fires until one is destroyed.
			if (counterFire < limitFire && isFire) {
				counterFire++;
				StartCoroutine (delayFire ());

				if (isTankLevel2) {
					createFire (Point [0].transform.position);
					createFire (Point [1].transform.position);
				} else {
					createFire (PositionFire.transform.position);
				}
			}
		}
	}

	IEnumerator delayFire()
	{
		isFire = false;
		yield return new WaitForSeconds (timeShootDelay);
		isFire = true;
	}

	public void createFire(Vector3 NewPosition)
	{
		// Boosts are applied after Instantiate, which runs the shell's Awake, and before SetMove,
		// so the raised speed goes into the chosen direction.
		GameObject FireEntity = (GameObject)Instantiate(listFire [indexFire], NewPosition, listFire [indexFire].transform.rotation); 
		if (indexFire == 0) {
			Fire1 mFire = FireEntity.GetComponent<Fire1> ();

			if (isSpeedUp) {
				mFire.SetSpeedUp (speedUp);
			}
			if (isTankLevel2) {
				// A level-2 tank adds 2 damage to Fire1 and 4 to Fire2.
				mFire.damageOfFireUP (2);
			}

			mFire.SetMove (mMOVEPlayer);

		} else if (indexFire == 1) {
			Fire2 mFire = FireEntity.GetComponent<Fire2> ();

			if (isSpeedUp) {
				mFire.SetSpeedUp (speedUp);
			}
			if (isTankLevel2) {
				mFire.damageOfFireUP (4);
			}

			mFire.SetMove (mMOVEPlayer);

		}

		mManagerAudioPlay.FirePlay ();
	}

	public void FireUp()
	{
	}

	public void FireDestroy()
	{
		counterFire--;
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "FireEnemy") {
			GameObject.Destroy (other.gameObject);
			// The enemy shell is removed even when the shield absorbs it.
			if (ProtectiveRound.activeSelf) {
				return;
			}
			// A level-2 tank loses its upgrade instead of a life.
			if (isTankLevel2) {
				TankLevelReset ();
			} else {
				StartCoroutine (playerDead ());
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		bool isCallItem = false;
		if (other.gameObject.tag == "Item_Boom") {
			isCallItem = true;
			mManagerEnemy.deleteAllEnemy ();
		} else if (other.gameObject.tag == "Item_Fire") {
			isCallItem = true;
			isItemFire = true;
		} else if (other.gameObject.tag == "Item_Gun") {
			isCallItem = true;
			indexFire = 1;
		} else if (other.gameObject.tag == "Item_ProtectRound") {
			isCallItem = true;
			activeProtectiveRound (10);
		} else if (other.gameObject.tag == "Item_Shovel") {
			isCallItem = true;
			mManagerProtectRoundEagle.SwitchBrick (1);
		} else if (other.gameObject.tag == "Item_SpeedUp") {
			isCallItem = true;
			// The speed-up applies once; later pickups are consumed but add nothing.
			if (!isSpeedUp) {
				isSpeedUp = true;
				moveSpeed += speedUp;
			}
		} else if (other.gameObject.tag == "Item_Stop") {
			isCallItem = true;
			mManagerEnemy.stopMoveAllEnemy ();
		} else if (other.gameObject.tag == "Item_TankLevel2") {
			isCallItem = true;
			TankLevelUP ();
		}

		// Any recognised item plays the pickup sound and fades out; triggers with other tags are
		// ignored.
		if (isCallItem) {
			mManagerAudioPlay.ItemPlay ();
			KillItem mKillItem = other.gameObject.GetComponent<KillItem> ();
			mKillItem.DestroyItem ();
		}
	}

	IEnumerator playerDead()
	{
		mManagerAudioPlay.ExplosionPlay ();
		isItemFire = false;
		indexFire = 0;

		// Death clears the fire upgrades and the speed boost. isTankLevel2 is already false here,
		// because a hit on a level-2 tank only downgrades it.
		if (isSpeedUp) {
			moveSpeed -= speedUp;
			isSpeedUp = false;
		}

		ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Player_Dead, transform.position, transform.rotation);
		Destroy (mParticleSystem.gameObject, 1f);
		// Parking the tank far off-screen keeps the object active, so this coroutine can resume
		// after the wait.
		transform.position = new Vector3 (-10000, -10000, transform.position.z);
		isWaitForSecondsReset = true;
		yield return new WaitForSeconds (2f);
		isWaitForSecondsReset = false;
		ResetPosition ();
	}

	public void ResetPosition()
	{
		GetComponent<Rigidbody2D> ().isKinematic = true;
		GetComponent<Rigidbody2D> ().isKinematic = false;
		counterLife--;
		ManagerGame.newStar = counterLife;
		// At zero lives the eagle explodes and the game ends. Otherwise the shield returns, the
		// tank fades in and it goes back to its start position facing up.
		if (counterLife <= 0) {
			nextGameOver ();
		} else {
			txtLife.text = "x " + (counterLife - 1);
			activeProtectiveRound (timeDelayProtectiveRound);

			TweenAlpha mTweenAlpha = GetComponent<TweenAlpha> ();
			mTweenAlpha.ResetToBeginning ();
			mTweenAlpha.PlayForward ();

			transform.position = PositionStart;
			transform.eulerAngles = new Vector3 (0, 0, 0);
			moveSpeedX = 0;
			moveSpeedY = 0;
			mMOVEPlayer = MOVE.UP;
		}
	}
		
	public void nextGameOver()
	{
		// Setting isGameOver halts Update in this class and in the shells.
		ManagerGame.isGameOver = true;

		mManagerAudioPlay.ExplosionPlay ();
		ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (ParticleSystem_Eagle_Dead, Eagle.transform.position, Eagle.transform.rotation);
		Destroy (mParticleSystem.gameObject, 1f);
		Eagle.SetActive (false);
		StartCoroutine (GameOver ());
	}

	IEnumerator GameOver ()
	{
		// Upgrades are cleared before the scene unloads, so OnDestroy saves them as off and the
		// next game starts without them.
		isItemFire = false;
		isTankLevel2 = false;
		isSpeedUp = false;
		indexFire = 0;
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("GameOver");

	}

	public void activeProtectiveRound(int timeDelayProtectiveRound)
	{
		ProtectiveRound.SetActive (true);
		TweenAlpha mTweenAlpha = ProtectiveRound.GetComponent<TweenAlpha> ();
		// The fade is delayed so it ends as the shield turns off; for example, a 10 s shield with
		// a 2 s tween starts fading at 8 s.
		mTweenAlpha.delay = timeDelayProtectiveRound - mTweenAlpha.duration;
		mTweenAlpha.ResetToBeginning ();
		mTweenAlpha.PlayForward ();
		// Stopping the previous timer keeps an earlier, shorter timer from hiding a freshly
		// granted shield.
		if (mUnactiveProtectiveRound != null) {
			StopCoroutine (mUnactiveProtectiveRound);
		}
		mUnactiveProtectiveRound = StartCoroutine (unactiveProtectiveRound (timeDelayProtectiveRound));
	}

	IEnumerator unactiveProtectiveRound(int timeDelayProtectiveRound)
	{
		yield return new WaitForSeconds (timeDelayProtectiveRound);
		ProtectiveRound.SetActive (false);
	}

	public void TankLevelUP()
	{
		TankLevel2.SetActive (true);
		TankLevel1.SetActive (false);
		isTankLevel2 = true;

		createSwitchPlayerEffect ();
	}

	public void TankLevelReset()
	{
		TankLevel2.SetActive (false);
		TankLevel1.SetActive (true);
		isTankLevel2 = false;
		isItemFire = false;
		indexFire = 0;

		createSwitchPlayerEffect ();
	}

	public void createSwitchPlayerEffect ()
	{
		ParticleSystem mParticleSystem = (ParticleSystem)Instantiate (SwitchPlayerEffect, transform.position, SwitchPlayerEffect.transform.rotation);
		Destroy (mParticleSystem.gameObject, 1f);
	}

	public void saveItem()
	{
		if (isItemFire) {
			PlayerPrefs.SetInt ("isItemFire", 1);
		} else {
			PlayerPrefs.SetInt ("isItemFire", 0);
		}

		PlayerPrefs.SetInt ("indexFire", indexFire);

		if (isSpeedUp) {
			PlayerPrefs.SetInt ("isSpeedUp", 1);
		} else {
			PlayerPrefs.SetInt ("isSpeedUp", 0);
		}

		if (isTankLevel2) {
			PlayerPrefs.SetInt ("isTankLevel2", 1);
		} else {
			PlayerPrefs.SetInt ("isTankLevel2", 0);
		}

		Debug.Log ("==================================SAVE====================================");
		Debug.Log ("isItemFire = " + isItemFire);
		Debug.Log ("indexFire = " + indexFire);
		Debug.Log ("isSpeedUp = " + isSpeedUp);
		Debug.Log ("isTankLevel2 = " + isTankLevel2);
	}

	public void loadItem()
	{
		if (PlayerPrefs.GetInt ("isItemFire", 0) == 1) {
			isItemFire = true;
		} else {
			isItemFire = false;
		}

		indexFire = PlayerPrefs.GetInt ("indexFire", 0);

		if (PlayerPrefs.GetInt ("isSpeedUp", 0) == 1) {
			isSpeedUp = true;
			// The boost is re-added on load, matching the pickup and death paths, which add or
			// remove speedUp once.
			moveSpeed += speedUp;
		} else {
			isSpeedUp = false;
		}

		if (PlayerPrefs.GetInt ("isTankLevel2", 0) == 1) {
			isTankLevel2 = true;
			// TankLevelUP also swaps the visible models and plays the switch effect.
			TankLevelUP ();
		} else {
			isTankLevel2 = false;
		}

		Debug.Log ("==================================Load====================================");
		Debug.Log ("isItemFire = " + isItemFire);
		Debug.Log ("indexFire = " + indexFire);
		Debug.Log ("isSpeedUp = " + isSpeedUp);
		Debug.Log ("isTankLevel2 = " + isTankLevel2);
	}

	void OnDestroy()
	{
		// Saving on destroy carries the upgrades from one level scene into the next.
		saveItem ();
	}
}
