/*
 * Spawns a random bonus item at a random spot when createItem is called, as Fire2 does for a
 * killed enemy carrying an item, and plays the bonus sound. Awake also hides the banner ad.
 */
using UnityEngine;

public class ManagerItem : MonoBehaviour {
	public GameObject[] Item;
	ManagerAudioPlay mManagerAudioPlay;
	Admob mAdmob;
	float WHMax;

	void Awake ()
	{
		// Half-size of the spawn square; for example, orthographicSize 5 and a first-item width of
		// 1 give 4.5.
		WHMax = Camera.main.orthographicSize - Item[0].GetComponent<Renderer> ().bounds.size.x / 2;
		mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay> ();
		mAdmob = FindObjectOfType<Admob> ();

		mAdmob.hideBannerView();
	}

	public void createItem()
	{
		int indexItem = Random.Range (0, Item.Length);

		float newX = Random.Range (-WHMax, WHMax);
		// The lower bound is tighter, at -2/3 of WHMax; for example, WHMax 4.5 gives y between -3
		// and 4.5.
		float newY = Random.Range (-WHMax/3 * 2, WHMax);


		Vector3 Position = new Vector3 (newX, newY, Item[indexItem].transform.position.z);

		GameObject.Instantiate (Item [indexItem], Position, Item [indexItem].transform.rotation);
		mManagerAudioPlay.BonusPlay ();
	}
}
