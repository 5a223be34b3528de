/*
 * Drives one wandering enemy. It moves in straight lines along the four axis directions and turns
 * on contacts and every timeDelay seconds. It also tries to fire a Fire_Enemy_1 projectile along
 * its heading every timeDelayShoot seconds. Movement, turning and shots are skipped while the game
 * is paused or over, Time.timeScale is 0, or setStopMove has halted it. EnemyDead counts damage
 * down and reports the kill to ManagerEnemy_1.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;

public class Enemy_1 : MonoBehaviour {
    public GameObject Led;
    public ParticleSystem ParticleSystem_Enemy_1_Dead;
    public GameObject Fire_Enemy_1;
    public GameObject PositionFire;

    public float moveSpeed;
    private float moveSpeedX;
    private float moveSpeedY;
    private MOVE mMove;
    private bool isStopMove;
    private ManagerEnemy_1 mManagerEnemy_1;
    public int limitLife;
    private bool isHasItem;
    private int counter;
    private int deriction;
    private float timeDelayShoot = 2;
    private float timeDelay = 8f;

    private void Awake()
    {
        mManagerEnemy_1 = FindObjectOfType<ManagerEnemy_1>();

        // Integer Random.Range excludes the upper bound, so if Constant.MAX_HASITEM were 5 the
        // roll would be 0 to 4, and one enemy in five would carry an item.
        if (UnityEngine.Random.Range(0, Constant.MAX_HASITEM) == 0)
        {
            isHasItem = true;
            Led.SetActive(true);
            StartCoroutine(unActiveLed());
        }

    }

    /// <summary>
    /// Clears the item 15 seconds after spawn whether or not the enemy was hit, so getHasItem is
    /// true only inside that window.
    /// </summary>
    IEnumerator unActiveLed()
    {
        yield return new WaitForSeconds(15);
        isHasItem = false;
        Led.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        AutoDeriction();
        StartCoroutine(AutoDerictionDelay());
        StartCoroutine(ShootDelay());
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove)
        {
            return;
        }
        transform.position = new Vector3(transform.position.x + moveSpeedX * Time.deltaTime, transform.position.y + moveSpeedY * Time.deltaTime, transform.position.z);
    }
    /// <summary>
    /// Runs on each physics step for as long as the contact lasts. Against a BRICK-type Brick, each
    /// step has a one-in-five chance to shoot, and every second such shot also turns the enemy. Any
    /// other contact turns it at once.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Brick")
        {
            Brick mBrick = other.gameObject.GetComponent<Brick>();
            if (mBrick.mTYPE_BRICK == TYPE_BRICK.BRICK)
            {
                if (UnityEngine.Random.Range(0, 5) == 0)
                {
                    Shoot();
                    counter++;
                    if (counter > 1)
                    {
                        BeginAutoDeriction();
                        counter = 0;
                    }
                }
                else
                {
                    BeginAutoDeriction();
                }
            }
            else
            {
                BeginAutoDeriction();
            }
        }
        else
        {
            BeginAutoDeriction();
        }
    }
    /// <summary>
    /// The speeds are zeroed first, so if AutoDeriction's guard returns early the enemy stands
    /// still instead of pressing on into what it hit.
    /// </summary>
    public void BeginAutoDeriction()
    {
        moveSpeedX = 0;
        moveSpeedY = 0;
        AutoDeriction();
    }
    private void AutoDeriction()
    {
        if (Time.timeScale == 0 || ManagerGame.isGameOver ||  ManagerGame.isPauseGame || isStopMove)
        {
            return;
        }
        // Each turn switches axis: horizontal headings 0 and 1 pick 2 or 3, and vertical headings
        // pick 0 or 1, so the enemy never reverses along the same axis. deriction starts at 0, so
        // the first turn is vertical.
        if (deriction == 0 || deriction == 1)
        {
            deriction = UnityEngine.Random.Range(2, 4);
        }
        else {
            deriction = UnityEngine.Random.Range(0, 2);
        }
        if (deriction == 0)
        {
            moveSpeedX = moveSpeed;
            moveSpeedY = 0;
            transform.eulerAngles = new Vector3(0, 0, -90);
            mMove = MOVE.RIGHT;
        }
        else if (deriction == 1)
        {
            moveSpeedX = -moveSpeed;
            moveSpeedY = 0;
            transform.eulerAngles = new Vector3(0, 0, 90);
            mMove = MOVE.LEFT;
        }
        else if (deriction == 2)
        {
            moveSpeedX = 0;
            moveSpeedY = moveSpeed;
            transform.eulerAngles = new Vector3(0, 0, 0);
            mMove = MOVE.UP;

        }
        else if (deriction == 3)
        {
            moveSpeedX = 0;
            moveSpeedY = -moveSpeed;
            transform.eulerAngles = new Vector3(0, 0, 180);
            mMove = MOVE.DOWN;
        }
    }
    /// <summary>
    /// Restarts itself after each wait, forcing a turn every timeDelay seconds whether or not
    /// anything was hit.
    /// </summary>
    IEnumerator AutoDerictionDelay()
    {
        yield return new WaitForSeconds(timeDelay);
        AutoDeriction();
        StartCoroutine(AutoDerictionDelay());
    }

    IEnumerator ShootDelay()
    {
        yield return new WaitForSeconds(timeDelayShoot);
        Shoot();
        StartCoroutine(ShootDelay());
    }
    public void Shoot()
    {
        if (Time.timeScale == 0 ||  ManagerGame.isGameOver || ManagerGame.isPauseGame || isStopMove)
        {
            return;
        }
        GameObject Beam = (GameObject)Instantiate(Fire_Enemy_1, PositionFire.transform.position, Fire_Enemy_1.transform.rotation);
        Fire_Enemy_1 mFire_Enemy_1 = Beam.GetComponent<Fire_Enemy_1>();
        mFire_Enemy_1.SetMove(mMove);
    }

    /// <summary>
    /// With limitLife 3, a damage of 2 leaves 1 and returns false. A second hit of 2 leaves -1 and
    /// returns true. Only the effect copy is destroyed here, not the enemy.
    /// </summary>
    public bool EnemyDead(int damageOfFire)
    {
        limitLife -= damageOfFire;
        if (limitLife <= 0)
        {
            mManagerEnemy_1.EnemyDead();
            ParticleSystem Enemy_1_Dead = (ParticleSystem)Instantiate(ParticleSystem_Enemy_1_Dead,
                       this.gameObject.transform.position, this.gameObject.transform.rotation);
            Destroy(Enemy_1_Dead.gameObject, 1);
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
