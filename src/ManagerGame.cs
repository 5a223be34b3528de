/*
 * Keeps the current level and its per-type enemy counts in statics shared across scenes. restart
 * or nextCongratulations loads a level definition, and calculatorTotalCompeted counts its entries
 * that have enemies. CompletedEnemy increments a counter; once the counter reaches that total, the
 * level's stars are saved, the next level is unlocked and the Congratulations scene loads. The
 * instance Awake resets the per-scene flags, and Start fills the on-screen counters from
 * mDefineLevel, so that array must already be set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ManagerGame : MonoBehaviour {

	private ManagerAudioPlay mManagerAudioPlay;

	public Text txtLevel;
	public Text[] txtTotalEnemy;

	public static bool isPauseGame;

	public static int levelCurrent;

	public static DefineLevelItem[] mDefineLevel;

	//So the can phai cho
	public static int TOTALCOMPLETED;

	//So xe tank ha xong
	private static int completedEnemy;

	//So sao khi tho
	public static int newStar;

	private static ManagerGame mManagerGame;

	/// <summary>
	/// Remaining enemies per type, seeded in Start. Start indexes this array and txtTotalEnemy by
	/// position in mDefineLevel, so mDefineLevel must not exceed four entries or the length of
	/// txtTotalEnemy.
	/// </summary>
	int[] totalEnemy = new int[4];
	public static bool isGameOver = false;

	void Awake ()
	{
		mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay> ();
		mManagerAudioPlay.GameStartPlay ();

		txtLevel.text = "Level : " + levelCurrent;

		// Stored statically so that the static CompletedEnemy can start the coroutine on this
		// scene's instance.
		mManagerGame = FindObjectOfType<ManagerGame> ();

		completedEnemy = 0;

		isPauseGame = false;

		isGameOver = false;
	}

	// Use this for initialization
	void Start () {
		int index = 0;
		foreach (DefineLevelItem item in mDefineLevel) {
			txtTotalEnemy [index].text = "x " + item.TOTAL_ENEMY;
			totalEnemy [index] = item.TOTAL_ENEMY;
			index++;
		}
	}

	/// <summary>
	/// Counts the definition entries with a non-zero TOTAL_ENEMY; for example, totals {5,0,3,0}
	/// give 2.
	/// </summary>
	public static void calculatorTotalCompeted()
	{
		isGameOver = false;
		TOTALCOMPLETED = 0;
		foreach (DefineLevelItem item in mDefineLevel) {
			if (item.TOTAL_ENEMY != 0) {
				TOTALCOMPLETED++;
			}
		}
		Debug.Log ("----TOTALCOMPLETED = " + TOTALCOMPLETED);
	}

	public static void CompletedEnemy()
	{
		completedEnemy++;
		Debug.Log ("----completedEnemy = " + completedEnemy);
		if (completedEnemy >= TOTALCOMPLETED) {
			mManagerGame.StartCoroutine (mManagerGame.nextCongratulations (newStar));
		}
	}

	public IEnumerator nextCongratulations(int newStar)
	{
		// An already unlocked level only takes newStar if it beats the saved stars; a level not
		// yet unlocked takes newStar directly.
		bool isLevelUnlock = Constant.isLevelUnlock (levelCurrent);
		if (isLevelUnlock) {
			int star = PlayerPrefs.GetInt (Constant.KEY_STAR_LEVEL + levelCurrent, 0);
			if (newStar > star) {
				Constant.setStarForLevel (newStar, levelCurrent);
			}
		} else {
			Constant.setStarForLevel (newStar, levelCurrent);
		}
		Debug.Log ("PlayerPrefs.GetInt (KEY_STAR_LEVEL + levelCurrent, 0)" + PlayerPrefs.GetInt (Constant.KEY_STAR_LEVEL + levelCurrent, 0));
		Debug.Log ("levelCurrent = " + levelCurrent);
		// Advances and loads the next level's definition before the scene change, so the next
		// scene starts from the new data.
		levelCurrent++;
		if (!Constant.isLevelUnlock (levelCurrent)) {
			Constant.setLevelUnLock (levelCurrent);
		}
		mDefineLevel = DefineLevel.getDefineLevelByLevel (levelCurrent);

		ManagerGame.calculatorTotalCompeted ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("Congratulations");
	}

	public void EnemyDead(int indexEnemy)
	{
		// Called with the enemy type index; it updates both the stored count and its label.
		totalEnemy [indexEnemy]--;
		txtTotalEnemy [indexEnemy].text = "x " + totalEnemy [indexEnemy];
	}

	public static void restart(int level)
	{
		mDefineLevel = DefineLevel.getDefineLevelByLevel (level);
		ManagerGame.calculatorTotalCompeted ();
		levelCurrent = level;
	}
}
