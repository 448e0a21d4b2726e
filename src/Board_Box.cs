/*
 * Obstacle that ends the run on player contact unless Is_Rool is set; while Is_WuDi holds, it
 * destroys itself instead.
 */
using UnityEngine;

public class Board_Box : All_GKDingYi
{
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
                Destroy(gameObject);
            }
            else
            {
                if (!Is_Rool)
                {
                    Player_IsOver = true;
                }
            }
        }
    }
}
