/*
 * Provides the shared services for enemy spawning and for effects applied to every enemy. Spawn
 * points are the children of ListPositionStart. showAdd places a marker at a spawn point and, two
 * seconds later, invokes the caller's delegate, so the enemy appears as the marker vanishes.
 * deleteAllEnemy and stopMoveAllEnemy walk every child of the GrouptEnemy object, dispatching on
 * the four enemy tags. The freeze lasts TIMESTOPMOVE seconds, and its current state is exposed so
 * that enemies created during it start frozen too.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManagerEnemy : MonoBehaviour
{
    public GameObject Add;


    public GameObject ListPositionStart;
    private int TotalPositionStartEnemy;
    private bool isStopMoveEnemy;

    private ManagerItem mManagerItem;
    private ManagerAudioPlay mManagerAudioPlay;

    /// <summary>
    /// Freeze length in seconds, waited out by restartMoveAllEnemy.
    /// </summary>
    private float TIMESTOPMOVE=10;

    private void Awake()
    {
        Transform[] PositionStartTrans = ListPositionStart.GetComponentsInChildren<Transform>();
        // GetComponentsInChildren also returns ListPositionStart's own transform at index 0, so
        // that entry is excluded from the count.
        TotalPositionStartEnemy = PositionStartTrans.Length - 1;

        mManagerItem = FindObjectOfType<ManagerItem>();
        mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay>();
    }

    public Vector3 GetPositionStart()
    {
        // Random.Range with ints excludes its upper bound; with four spawn children this picks
        // 0..3, and the +1 maps it to indexes 1..4, skipping the parent.
        int RundomPosition = Random.Range(0, TotalPositionStartEnemy);
        Transform[] PositionStartTrans = ListPositionStart.GetComponentsInChildren<Transform>();
        Transform mPositionStartTrans = PositionStartTrans[RundomPosition + 1];
        return mPositionStartTrans.gameObject.transform.position;
    }


    //UI add

    public void showAdd(Vector3 position, MyDelegate mMyDelegate)
    {
        GameObject Add1 = (GameObject)Instantiate(Add, position, Add.transform.rotation);
        // The marker is removed at the same two-second mark at which EndAdd fires the callback.
        Destroy(Add1, 2f);
        StartCoroutine(EndAdd(mMyDelegate));
    }

    IEnumerator EndAdd(MyDelegate mMyDelegate)
    {
        // WaitForSeconds uses scaled time, so the delay stretches while Time.timeScale is 0.
        yield return new WaitForSeconds(2f);
        mMyDelegate();
    }

    /// <summary>
    /// Parameterless callback; the spawners close over their chosen position, so the enemy is built
    /// at the spot the marker showed.
    /// </summary>
    public delegate void MyDelegate();
    //UI add

    public void deleteAllEnemy()
    {
        // Spawners parent each new enemy to this object, so walking its children reaches every
        // spawned enemy.
        GameObject grouptEnemy = GameObject.Find("GrouptEnemy");
        foreach (Transform child in grouptEnemy.transform)
        {
            if (child.gameObject.tag == "Enemy_1")
            {
                Enemy_1 mEnemy_1 = (child.gameObject).GetComponent<Enemy_1>();
                // Same kill path as a shot hit, with 1000 as the damage: explosion sound, optional
                // item drop, then removal, and only for enemies whose EnemyDead returns true.
                if (mEnemy_1.EnemyDead(1000))
                {
                    mManagerAudioPlay.ExplosionPlay();
                    if (mEnemy_1.getHasItem())
                    {
                        mManagerItem.createItem();
                    }
                    // Destroy is deferred to the end of the frame, so the child stays in the
                    // hierarchy and the loop still visits every sibling.
                    Destroy(child.gameObject);
                }

            }
            else if (child.gameObject.tag == "Enemy_2")
            {
                Enemy_2 mEnemy_2 = (child.gameObject).GetComponent<Enemy_2>();
                if (mEnemy_2.EnemyDead(1000))
                {
                    mManagerAudioPlay.ExplosionPlay();
                    if (mEnemy_2.getHasItem())
                    {
                        mManagerItem.createItem();
                    }
                    Destroy(child.gameObject);
                }

            }
            else if (child.gameObject.tag == "Enemy_3")
            {
                Enemy_3 mEnemy_3 = (child.gameObject).GetComponent<Enemy_3>();
                if (mEnemy_3.EnemyDead(1000))
                {
                    mManagerAudioPlay.ExplosionPlay();
                    if (mEnemy_3.getHasItem())
                    {
                        mManagerItem.createItem();
                    }
                    Destroy(child.gameObject);
                }

            }
            else if (child.gameObject.tag == "Enemy_4")
            {
                Enemy_4 mEnemy_4 = (child.gameObject).GetComponent<Enemy_4>();
                if (mEnemy_4.EnemyDead(1000))
                {
                    mManagerAudioPlay.ExplosionPlay();
                    if (mEnemy_4.getHasItem())
                    {
                        mManagerItem.createItem();
                    }
                    Destroy(child.gameObject);
                }
            }
        }
    }


    public void stopMoveAllEnemy()
    {
        // Calls made while a freeze is running are ignored, so the timer is neither restarted nor
        // extended.
        if (isStopMoveEnemy)
        {
            return;
        }

        isStopMoveEnemy = true;
        GameObject grouptEnemy = GameObject.Find("GrouptEnemy");

        foreach (Transform child in grouptEnemy.transform)
        {
            if (child.gameObject.tag == "Enemy_1")
            {
                Enemy_1 mEnemy_1 = (child.gameObject).GetComponent<Enemy_1>();
                mEnemy_1.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_2")
            {
                Enemy_2 mEnemy_2 = (child.gameObject).GetComponent<Enemy_2>();
                mEnemy_2.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_3")
            {
                Enemy_3 mEnemy_3 = (child.gameObject).GetComponent<Enemy_3>();
                mEnemy_3.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_4")
            {
                Enemy_4 mEnemy_4 = (child.gameObject).GetComponent<Enemy_4>();
                mEnemy_4.setStopMove(isStopMoveEnemy);
            }
        }
        // The coroutine clears the flag and resumes movement after TIMESTOPMOVE seconds.
        StartCoroutine(restartMoveAllEnemy());
    }
    IEnumerator restartMoveAllEnemy()
    {
        yield return new WaitForSeconds(TIMESTOPMOVE);
        isStopMoveEnemy = false;

        // Looked up again because enemies may have spawned or died during the wait; those spawned
        // meanwhile were created frozen through getIsStopMoveEnemy.
        GameObject GrouptEnemy = GameObject.Find("GrouptEnemy");

        foreach (Transform child in GrouptEnemy.transform)
        {
            if (child.gameObject.tag == "Enemy_1")
            {
                Enemy_1 mEnemy_1 = (child.gameObject).GetComponent<Enemy_1>();
                mEnemy_1.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_2")
            {
                Enemy_2 mEnemy_2 = (child.gameObject).GetComponent<Enemy_2>();
                mEnemy_2.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_3")
            {
                Enemy_3 mEnemy_3 = (child.gameObject).GetComponent<Enemy_3>();
                mEnemy_3.setStopMove(isStopMoveEnemy);
            }
            else if (child.gameObject.tag == "Enemy_4")
            {
                Enemy_4 mEnemy_4 = (child.gameObject).GetComponent<Enemy_4>();
                mEnemy_4.setStopMove(isStopMoveEnemy);
            }
        }
    }
    public bool getIsStopMoveEnemy()
    {
        // Read by the spawners when they create an enemy, so newcomers match the current freeze.
        return isStopMoveEnemy;
    }
}
