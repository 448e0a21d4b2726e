/*
 * Second tutorial hint, the same as the first but keyed to A and TiShi_Num 2. Contact sets IsStop
 * and shows TiShi[0]. While this box is the marked one, the A key or any single-finger swipe
 * clears IsStop, hides the hint and resets TiShi_Num. Another hint box with a different number
 * therefore does not react to this input. The swipe start point and latch are inherited.
 */
using UnityEngine;

public class TiShi_Box_2 : Player_Move
{
    public GameObject[] TiShi;
    int TiShi_Num;

    void Start()
    {
    }

    void Update()
    {
        if (IsStop)
        {
            if (TiShi_Num == 2)
            {
                if (Input.GetKeyDown(KeyCode.A))
                {
                    IsStop = false;
                    TiShi[0].SetActive(false);
                    TiShi_Num = 0;
                }

                // Only a single finger counts; with two or more touches nothing is evaluated.
                if (Input.touchCount > 0 && Input.touchCount == 1)
                {
                    if (Input.touches[0].phase == TouchPhase.Began)
                    {
                        // A new touch resets the start point and reopens the one-decision latch.
                        Touche_KS_Posi = Input.touches[0].position;
                        IsTouche_End = false;
                    }

                    // The first gate needs more than 2 pixels of travel on either axis. The second
                    // needs the finger to lift or more than 3 pixels, e.g. start (50,80) and now
                    // (50,76) passes both on y.
                    if (Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 2 || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 2)
                    {
                        if (Input.touches[0].phase == TouchPhase.Ended || Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 3 || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 3)
                        {
                            // The latch stops a single touch from being judged again on later
                            // frames.
                            if (!IsTouche_End)
                            {
                                // The dominant axis chooses the direction, and ties go to y.
                                // Because the move already exceeded 2 pixels, the chosen
                                // difference is nonzero, so left, right, up and down all dismiss
                                // the hint.
                                if (Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y))
                                {
                                    if (Input.touches[0].position.x - Touche_KS_Posi.x > 0)
                                    {
                                        IsStop = false;
                                        TiShi[0].SetActive(false);
                                        TiShi_Num = 0;
                                    }
                                    if (Input.touches[0].position.x - Touche_KS_Posi.x < 0)
                                    {
                                        IsStop = false;
                                        TiShi[0].SetActive(false);
                                        TiShi_Num = 0;
                                    }
                                }
                                else
                                {
                                    if (Input.touches[0].position.y - Touche_KS_Posi.y > 0)
                                    {
                                        IsStop = false;
                                        TiShi[0].SetActive(false);
                                        TiShi_Num = 0;
                                    }
                                    if (Input.touches[0].position.y - Touche_KS_Posi.y < 0)
                                    {
                                        IsStop = false;
                                        TiShi[0].SetActive(false);
                                        TiShi_Num = 0;
                                    }
                                }
                                IsTouche_End = true;
                            }
                        }
                    }
                }
            }
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TiShi_Num = 2;
            IsStop = true;
            TiShi[0].SetActive(true);
        }
    }
}
