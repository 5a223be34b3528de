/*
 * Spawns enemies of the fourth type, throttled by entry 3 of ManagerGame.mDefineLevel: a cap on
 * enemies alive or pending, a level total, and a delay between spawns. LoopAddEnemy repeats while
 * slots remain. EnemyDead frees one and restarts it, and each enemy is built two seconds after its
 * request, when the spawn marker's callback fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManagerEnemy_4 : MonoBehaviour
{

    private GameObject GrouptEnemy;
    private ManagerEnemy mManagerEnemy;
    private ManagerGame mManagerGame;
    public GameObject Enemy;


    private float timeDelayCreateEnemy; //sec

    private int totalEnemy;
    private int limitEnemyActive;
    private int counterEnemyActive;
    private int counterEnemyDead;
    private int counterEnemyCreate;

    private bool isLoopAddEnemy = true;

    private void Awake()
    {
        totalEnemy = ManagerGame.mDefineLevel[3].TOTAL_ENEMY;
        timeDelayCreateEnemy = ManagerGame.mDefineLevel[3].TIMEDELAY_ADD_ENEMY;
        limitEnemyActive = ManagerGame.mDefineLevel[3].LIMIT_ENEMY_ACTIVE;

        mManagerEnemy = FindObjectOfType<ManagerEnemy>();
        mManagerGame = FindObjectOfType<ManagerGame>();
        GrouptEnemy = GameObject.Find("GrouptEnemy");

    }




    void Start()
    {
        counterEnemyActive = 0;
        if (totalEnemy != 0)
        {
            StartCoroutine(LoopAddEnemy());
        }
    }
    IEnumerator LoopAddEnemy()
    {
        // The slot is taken before the wait, so pending spawns count. Example: with limit 4, total
        // 6 and delay 5, requests go out at 5, 10, 15 and 20 seconds, then the loop idles until a
        // death.
        if (counterEnemyActive < limitEnemyActive)
        {
            counterEnemyActive++;

            yield return new WaitForSeconds(timeDelayCreateEnemy);
            if (counterEnemyCreate < totalEnemy)
            {
                isLoopAddEnemy = true;
                counterEnemyCreate++;

                AddEnemy();

                StartCoroutine(LoopAddEnemy());
            }
        }
        else
        {
            isLoopAddEnemy = false;
        }
    }

    public void AddEnemy()
    {
        Vector3 PositionStart = mManagerEnemy.GetPositionStart();
        ManagerEnemy.MyDelegate mMyDelegate = () =>
        {
            createEnemy(PositionStart);
        };
        mManagerEnemy.showAdd(PositionStart, mMyDelegate);
    }

    private void createEnemy(Vector3 PositionStart)
    {
        GameObject Enemy4 = (GameObject)Instantiate(Enemy, PositionStart, Enemy.transform.rotation);
        Enemy4.transform.SetParent(GrouptEnemy.transform);
        Enemy_4 mEnemy4 = Enemy4.GetComponent<Enemy_4>();
        mEnemy4.setStopMove(mManagerEnemy.getIsStopMoveEnemy());
    }

    /// <summary>
    /// Frees a slot and reports type index 3 to ManagerGame. Reaching the level total signals
    /// completion; otherwise an idle loop is resumed.
    /// </summary>
    public void EnemyDead()
    {
        counterEnemyActive--;
        counterEnemyDead++;

        mManagerGame.EnemyDead(3);

        if (counterEnemyDead >= totalEnemy)
        {
            Debug.Log("Completed Enemy 4");
            ManagerGame.CompletedEnemy();
        }
        else if (!isLoopAddEnemy)
        {
            // Coroutines cannot be started on an inactive object.
            if (this.isActiveAndEnabled)
            {
                isLoopAddEnemy = true;
                StartCoroutine(LoopAddEnemy());
            }

        }

    }

}
