/*
 * Fills a UIGrid with TOTAL level buttons, starting at startLevel. It reads the unlocked-level
 * index and per-level stars from PlayerPrefs. Levels below the index get a copy of the ItemUnLock
 * prefab with its stars and number, and the rest get an ItemLock copy. Every grid child is then
 * resized to 100 by 130. The newest unlocked button plays its lift effect one second later.
 */
using UnityEngine;
using System.Collections;

public class ManagerGrid : MonoBehaviour {

	public UIGrid mGrid;
	public GameObject itemUnLock,itemLock;
    public int startLevel;
	private int TOTAL = 18;
	int indexLevelIsUnLock = 1 ;
	void Start () {
		mGrid.enabled = true;
		indexLevelIsUnLock = PlayerPrefs.GetInt(Constant.KEY_LEVEL_UNLOCK, 1);
		addItem ();
	}
	
	public void addItem () {

		ItemUnLock itemUnLockTMP = null ;
		for (int i = 0; i < TOTAL; i++) {
            // level is zero-based, but labels and star keys use level+1; startLevel 18 with i 0
            // gives button 19, which reads KEY_STAR_LEVEL+19.
            int level = i+startLevel;
			int starLevelUnLock = PlayerPrefs.GetInt(Constant.KEY_STAR_LEVEL+(level+1),0);
			if(level < indexLevelIsUnLock)
			{
				GameObject gameObjectItemUnLock = (GameObject)Instantiate (itemUnLock
					,itemUnLock.transform.position
					,itemUnLock.transform.rotation);
				ItemUnLock itemUnLockClass = gameObjectItemUnLock.GetComponent<ItemUnLock> ();
				itemUnLockClass.setStar (starLevelUnLock);
				itemUnLockClass.setTitleLevel (level+1);
				gameObjectItemUnLock.transform.SetParent (mGrid.transform);
				// With the default unlock index of 1, the newest unlocked level is level 0, shown
				// as button 1.
				if(level == indexLevelIsUnLock -1)
				{
					itemUnLockTMP = itemUnLockClass;
				}
			}
			else
			{
				GameObject gameObjectItemLock = (GameObject)Instantiate (itemLock
					,itemLock.transform.position
					,itemLock.transform.rotation);
				ItemLock itemLockClass = gameObjectItemLock.GetComponent<ItemLock> ();

				itemLockClass.setTitleLevel (level + 1);
				gameObjectItemLock.transform.SetParent(mGrid.transform);
			}
		}
		foreach (Transform transformTMP in mGrid.transform) {
			transformTMP.gameObject.transform.localScale = new Vector3(1,1,1);
			UIWidget widget = transformTMP.gameObject.GetComponent<UIWidget>();
			widget.width = 100;
			widget.height = 130;
			widget.aspectRatio = 1;

		}
		if(itemUnLockTMP != null)
		{
			StartCoroutine(playEffects(itemUnLockTMP));
		}
	}
	IEnumerator playEffects(ItemUnLock mItemUnLockTMP)
	{
		yield return new WaitForSeconds(1.0f);
		mItemUnLockTMP.playEffect ();
	}
}
