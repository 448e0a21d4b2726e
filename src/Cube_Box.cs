/*
 * Power-up pickup identified by its tag. On player contact it plays the pickup sound, sets the
 * matching countdown to its stored maximum and records the pickup time for the particle effect,
 * then removes itself. Each frame, while the same type's _Chuan flag is on, a pickup more than 80
 * units from Player_Posit is removed, so none of that type stay far away during and shortly after
 * the power-up.
 */
using UnityEngine;

public class Cube_Box : All_GKDingYi
{
    public AudioSource TeXiao_Source_DaoJu;
    public AudioClip[] Sound_DaoJu;

    GameObject Player_Posi;

    void Start()
    {
        // The invincibility pickup is drawn once, when it appears: 1 in 3 stay before z 750 and 1
        // in 2 after.
        Player_Posi = GameObject.Find("Player_Posit");
        if (Player_Posi.transform.position.z <= 750)
        {
            int WuDi_Random_Num = Random.Range(0, 3);
            if (tag == "Cube_WuDi" && WuDi_Random_Num < 2)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            int WuDi_Random_Num = Random.Range(0, 10);
            if (tag == "Cube_WuDi" && WuDi_Random_Num < 5)
            {
                Destroy(gameObject);
            }
        }
    }

    void Update()
    {
        Player_Posi = GameObject.Find("Player_Posit");
        // Only distant pickups are cleared; one within 80 units stays even while its power-up is
        // active.
        if (Vector3.Distance(Player_Posi.transform.position, transform.position) > 80)
        {
            if (Is_JiaJump_Chuan)
            {
                if (tag == "Cube_JiaJump")
                {
                    Destroy(gameObject);
                }
            }
            if (Is_XiCoin_Chuan)
            {
                if (tag == "Cube_XiCion")
                {
                    Destroy(gameObject);
                }
            }
            if (Is_FanBei_Chuan)
            {
                if (tag == "Cube_FanBei")
                {
                    Destroy(gameObject);
                }
            }
            if (Is_WuDi_Chuan)
            {
                if (tag == "Cube_WuDi")
                {
                    Destroy(gameObject);
                }
            }
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TeXiao_Source_DaoJu = GameObject.Find("DaoJu_AudioSource").GetComponent<AudioSource>();
            TeXiao_Source_DaoJu.clip = Sound_DaoJu[0];
            TeXiao_Source_DaoJu.volume = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);
            if (Audio_TeXiao_Num == 1)
            {
                TeXiao_Source_DaoJu.Play();
            }

            // Collecting again while active restarts the countdown at its maximum rather than
            // adding to it. The sound above plays for any tag.
            if (tag == "Cube_JiaJump")
            {
                JiaJump_Time = JiaJump_Max_Time;
                QianYiMiao_JiaJump_Box_Time = Time.time;
                Destroy(gameObject);
            }
            if (tag == "Cube_XiCion")
            {
                XiCoin_Time = XiCoin_Max_Time;
                QianYiMiao_XiCoin_Box_Time = Time.time;
                Destroy(gameObject);
            }
            if (tag == "Cube_FanBei")
            {
                FanBei_Time = FanBei_Max_Time;
                QianYiMiao_FanBei_Box_Time = Time.time;
                Destroy(gameObject);
            }
            if (tag == "Cube_WuDi")
            {
                WuDi_Time = WuDi_Max_Time;
                QianYiMiao_WuDi_Box_Time = Time.time;
                Destroy(gameObject);
            }
        }
    }
}
