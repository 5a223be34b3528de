/*
 * Lets a brick carry its TYPE_BRICK and, in BrickDestroy, spawn a Brick_1 effect at its pose that
 * is destroyed after one second.
 */
using UnityEngine.UI;
using UnityEngine;

public class Brick : MonoBehaviour {
    public TYPE_BRICK mTYPE_BRICK;
    public ParticleSystem Brick_1;
	void Start () {
	}
	
	void Update () {
		
	}

    public void BrickDestroy()
    {
        ParticleSystem DestoryBrick = (ParticleSystem)Instantiate(Brick_1,
          this.gameObject.transform.position, this.gameObject.transform.rotation);
        Destroy(DestoryBrick.gameObject, 1);
    }
}
