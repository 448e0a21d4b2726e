/*
 * Obstacle that ends the run on player contact, with no Is_Rool exception. While Is_WuDi holds, it
 * is destroyed instead; for a Car-tagged object, the assigned Car_YuZhiTi object is destroyed
 * rather than this one.
 */
using UnityEngine;

public class No_Board_Box : All_GKDingYi
{
    public GameObject Car_YuZhiTi;

    void Start()
    {
    }

    void Update()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (Is_WuDi)
            {
                if (tag == "Car")
                {
                    Destroy(Car_YuZhiTi);
                }
                else
                {
                    Destroy(gameObject);
                }
            }
            else
            {
                Player_IsOver = true;
            }
        }
    }
}
