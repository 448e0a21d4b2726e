/*
 * Coin collected by touching the player or, while Is_XiCoin holds, by flying to the object named
 * Player_Posit. Both paths play the coin sound if enabled and set Is_Coin_Box and its time stamp
 * for the coin particles. Each then adds 2 coins under Is_FanBei or 1 otherwise, and destroys the
 * coin.
 */
using UnityEngine;

public class Coin_Box : All_GKDingYi
{
    public Transform Player_Position_target;
    public AudioSource TeXiao_Source_Coin;
    public AudioClip[] Sound_Coin;

    bool IsCoin_Go;
    GameObject Player_Posi;

    void Start()
    {
        Audio_TeXiao_Num = PlayerPrefs.GetInt("TeXiao_Sound", Audio_TeXiao_Num);
    }

    void Update()
    {
        // The pull starts only for coins within 10 units that are not behind the player, that is
        // at or ahead of its z. Once IsCoin_Go is set it stays set, even after Is_XiCoin ends.
        if (Is_XiCoin)
        {
            Player_Posi = GameObject.Find("Player_Posit");
            if (Vector3.Distance(Player_Posi.transform.position, transform.position) < 10)
            {
                if (transform.position.z >= Player_Posi.transform.position.z)
                {
                    IsCoin_Go = true;
                }
            }
        }

        if (IsCoin_Go)
        {
            // Flies at 30 units per second toward the player. It counts as collected within 1
            // unit, or once it reaches the player's z, so a coin the player overtakes is still
            // collected.
            transform.LookAt(Player_Posi.transform.position);
            transform.Translate(0, 0, Time.deltaTime * 30);

            if (Vector3.Distance(Player_Posi.transform.position, transform.position) <= 1 || transform.position.z <= Player_Posi.transform.position.z)
            {
                // The sound goes through the scene object named Coin_AudioSource, not through this
                // coin.
                TeXiao_Source_Coin = GameObject.Find("Coin_AudioSource").GetComponent<AudioSource>();
                TeXiao_Source_Coin.clip = Sound_Coin[0];
                TeXiao_Source_Coin.volume = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);
                if (Audio_TeXiao_Num == 1)
                {
                    TeXiao_Source_Coin.PlayOneShot(Sound_Coin[0]);
                }

                Is_Coin_Box = true;
                QianYiMiao_Coin_Box_Time = Time.time;
                if (Is_FanBei)
                {
                    Coin_Num += 2;
                }
                else
                {
                    Coin_Num += 1;
                }

                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TeXiao_Source_Coin = GameObject.Find("Coin_AudioSource").GetComponent<AudioSource>();
            TeXiao_Source_Coin.clip = Sound_Coin[0];
            TeXiao_Source_Coin.volume = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);
            if (Audio_TeXiao_Num == 1)
            {
                TeXiao_Source_Coin.PlayOneShot(Sound_Coin[0]);
            }

            Is_Coin_Box = true;
            QianYiMiao_Coin_Box_Time = Time.time;
            if (Is_FanBei)
            {
                Coin_Num += 2;
            }
            else
            {
                Coin_Num += 1;
            }
            Destroy(gameObject);
        }
    }
}
