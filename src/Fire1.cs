/*
 * Moves a fired shot in a straight line and resolves whatever it collides with. SetMove must be
 * called after spawning: it picks one axis and a facing, and Update then advances the shot on each
 * unpaused frame. OnCollisionEnter2D dispatches on the other object's tag or name. It removes
 * bricks, enemy shots, and enemies whose EnemyDead accepts the current damage, and it spawns a
 * short-lived hit effect where the shot stopped. Damage and speed can be raised after spawning,
 * and each destruction of the shot is reported to ManagerPlayer from OnDestroy.
 */
using UnityEngine;


public class Fire1 : MonoBehaviour
{

    public float moveSpeed;

    /// <summary>
    /// Signed per-axis velocity; SetMove fills only one of the pair, so the other stays zero and
    /// the shot travels straight.
    /// </summary>
    private float moveSpeedX;
    private float moveSpeedY;

    public bool startMove;

    private ManagerPlayer mManagerPlayer;
    private ManagerAudioPlay mManagerAudioPlay;
    private ManagerItem mManagerItem;

    public ParticleSystem ParticleSystem_Fire_Player;

    public int damageOfFire;
    /// <summary>
    /// Damage actually dealt on a hit; starts equal to damageOfFire and moves away from it through
    /// damageOfFireUP until resetDamageOfFire.
    /// </summary>
    private int counterDamage;

    private void Awake()
    {
        mManagerPlayer = FindObjectOfType<ManagerPlayer>();
        mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay>();
        mManagerItem = FindObjectOfType<ManagerItem>();

        // Copied here so the inspector base value stays available for resetDamageOfFire.
        counterDamage = damageOfFire;
    }
    void Start()
    {

    }

    public void SetMove(MOVE mMove)
    {
        // The Z rotation turns the sprite to face the direction of travel, with 0 degrees meaning
        // up, -90 right and +90 left.
        if (mMove == MOVE.RIGHT)
        {
            moveSpeedX = moveSpeed;
            this.transform.eulerAngles = new Vector3(0f, 0f, -90f);
        }
        else if (mMove == MOVE.LEFT)
        {
            moveSpeedX = -moveSpeed;
            this.transform.eulerAngles = new Vector3(0f, 0f, 90f);
        }
        else if (mMove == MOVE.UP)
        {
            moveSpeedY = moveSpeed;
            this.transform.eulerAngles = new Vector3(0f, 0f, 0f);
        }
        else if (mMove == MOVE.DOWN)
        {
            moveSpeedY = -moveSpeed;
            this.transform.eulerAngles = new Vector3(0f, 0f, 180f);
        }
        // Until this is set Update leaves the shot in place, so it never moves before it has a
        // direction.
        startMove = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Frozen time, game over and pause all hold the shot where it is.
        if (Time.timeScale == 0 || ManagerGame.isGameOver || ManagerGame.isPauseGame)
        {
            return;
        }
        if (startMove)
        {
            // Frame-rate independent: at moveSpeed 6 and 60 fps the shot advances 0.1 units per
            // frame.
            this.transform.position = new Vector3(this.transform.position.x + moveSpeedX * Time.deltaTime,
                                                        this.transform.position.y + moveSpeedY * Time.deltaTime,
                                                        this.transform.position.z);
        }
    }



    void OnCollisionEnter2D(Collision2D other)
    {

        // Unity's Destroy takes effect at the end of the frame, so later lines in this method
        // still run and the shot's transform is still valid for the hit effect.
        if (other.gameObject.tag == "Brick")
        {
            Brick mBrick = other.gameObject.GetComponent<Brick>();
            // A brick is removed along with the shot; stone only stops the shot and shows the hit
            // effect.
            if (mBrick.mTYPE_BRICK == TYPE_BRICK.BRICK)
            {
                mBrick.BrickDestroy();
                Destroy(other.gameObject);
            }
            else if (mBrick.mTYPE_BRICK == TYPE_BRICK.STONE)
            {
                createParticleSystem_Fire_Player();
            }
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "Border")
        {
            createParticleSystem_Fire_Player();
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "FireEnemy")
        {
            createParticleSystem_Fire_Player();
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
        else if (other.gameObject.name == "Eagle")
        {
            // The eagle is matched by object name rather than tag; hitting it ends the game
            // through the player manager.
            Destroy(this.gameObject);
            mManagerPlayer.nextGameOver();
        }
        // Set only when an enemy survives the hit; the effect is shown after all checks, so a
        // killing hit plays the explosion sound instead of the spark.
        bool isCreateParticleSystem_player_destroy_fire = false;
        if (other.gameObject.tag == "Enemy_1")
        {
            Enemy_1 mEnemy_1 = (other.gameObject).GetComponent<Enemy_1>();
            // EnemyDead receives the current boosted damage; a true result means the enemy is
            // finished and is removed here, after dropping an item if it carries one.
            if (mEnemy_1.EnemyDead(counterDamage))
            {
                mManagerAudioPlay.ExplosionPlay();
                if (mEnemy_1.getHasItem())
                {
                    mManagerItem.createItem();
                }
                Destroy(other.gameObject);
            }
            else
            {
                isCreateParticleSystem_player_destroy_fire = true;
            }
            Destroy(this.gameObject);

        }
        else if (other.gameObject.tag == "Enemy_2")
        {
            Enemy_2 mEnemy_2 = (other.gameObject).GetComponent<Enemy_2>();
            if (mEnemy_2.EnemyDead(counterDamage))
            {
                mManagerAudioPlay.ExplosionPlay();
                if (mEnemy_2.getHasItem())
                {
                    mManagerItem.createItem();
                }
                Destroy(other.gameObject);
            }
            else
            {
                isCreateParticleSystem_player_destroy_fire = true;
            }
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "Enemy_3")
        {
            Enemy_3 mEnemy_3 = (other.gameObject).GetComponent<Enemy_3>();
            if (mEnemy_3.EnemyDead(counterDamage))
            {
                mManagerAudioPlay.ExplosionPlay();
                if (mEnemy_3.getHasItem())
                {
                    mManagerItem.createItem();
                }
                Destroy(other.gameObject);
            }
            else
            {
                isCreateParticleSystem_player_destroy_fire = true;
            }
            Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "Enemy_4")
        {
            Enemy_4 mEnemy_4 = (other.gameObject).GetComponent<Enemy_4>();
            if (mEnemy_4.EnemyDead(counterDamage))
            {
                mManagerAudioPlay.ExplosionPlay();
                if (mEnemy_4.getHasItem())
                {
                    mManagerItem.createItem();
                }
                Destroy(other.gameObject);
            }
            else
            {
                isCreateParticleSystem_player_destroy_fire = true;
            }
            Destroy(this.gameObject);
        }

        if (isCreateParticleSystem_player_destroy_fire)
        {
            createParticleSystem_Fire_Player();
        }
    }

    public void createParticleSystem_Fire_Player()
    {
        ParticleSystem Particleclone = (ParticleSystem)(Instantiate(ParticleSystem_Fire_Player, this.transform.position, this.transform.rotation));
        // The clone lives 0.5 seconds, enough for the effect to play out.
        Destroy(Particleclone.gameObject, 0.5f);//after effect
    }

    private void OnDestroy()
    {
        // Runs whenever the shot is destroyed, whichever branch above removed it.
        mManagerPlayer.FireDestroy();
    }
    public void damageOfFireUP(int Up)
    {
        // Boosts stack: with damageOfFire 1, two calls of damageOfFireUP(2) give 5.
        counterDamage += Up;

    }
    public void resetDamageOfFire()
    {
        counterDamage = damageOfFire;
    }
    public int getDamageCurrent()
    {
        return counterDamage;

    }
    /// <summary>
    /// Only axes already moving are updated, so the shot keeps its direction.
    /// </summary>
    public void SetSpeedUp(float speedUp)
    {
        // Example: moveSpeed 5 heading left (moveSpeedX -5) with speedUp 2 gives moveSpeed 7 and
        // moveSpeedX -7, while moveSpeedY stays 0.
        moveSpeed += speedUp;
        if(moveSpeedX!=0)
        {
            moveSpeedX = moveSpeedX > 0 ? moveSpeed : -moveSpeed;
        }
        if(moveSpeedY !=0)
        {
            moveSpeedY = moveSpeedY > 0 ? moveSpeed : -moveSpeed;
        }
    }
}
