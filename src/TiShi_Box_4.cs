/*
 * A tutorial trigger for step 4: entering it sets IsStop and shows TiShi[0]. Update dismisses the
 * prompt on S, W, or a one-finger swipe in any direction, clearing IsStop and resetting the step.
 * Swipe state lives in Touche_KS_Posi and IsTouche_End, inherited from Player_Move.
 */
using UnityEngine;

/*
 * 教学提示：撤回上一个动作
 * */
public class TiShi_Box_4 : Player_Move
{
    //在脚本按钮加载相对应的UI界面
    public GameObject[] TiShi;

    //相对应的样式
    private int TiShi_Num;

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        if (IsStop == true)
        {
            // The private step number makes this box react only after the player entered it, even
            // if IsStop is set elsewhere.
            if (TiShi_Num == 4)
            {
                //PC上
                if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.W))
                {
                    IsStop = false;

                    TiShi[0].SetActive(false);

                    TiShi_Num = 0;
                }

                //手机上
                #region
                if (Input.touchCount > 0)
                {
                    if (Input.touchCount == 1)
                    {
                        // A new touch records its start point and rearms the one-swipe guard.
                        if (Input.touches[0].phase == TouchPhase.Began)
                        {
                            Touche_KS_Posi = Input.touches[0].position;

                            IsTouche_End = false;
                        }

                        // A dead zone: nothing happens until the finger is more than 2 px away on
                        // some axis.
                        if (Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 2.0f || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 2.0f)
                        {
                            // Past 2 px but within 3 px, the swipe waits for the finger to lift;
                            // past 3 px it fires mid-drag. Example: start (50, 50), now (50, 53.5)
                            // fires right away since dy is 3.5.
                            if (Input.touches[0].phase == TouchPhase.Ended || Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 3.0f || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 3.0f)
                            {
                                // Stops one drag from firing again on later frames; set below once
                                // handled.
                                if (IsTouche_End == false)
                                {
                                    // Picks the dominant axis, with equal movement taken as
                                    // vertical; each of the four direction blocks dismisses the
                                    // prompt the same way.
                                    if (Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y))
                                    {
                                        if ((Input.touches[0].position.x - Touche_KS_Posi.x) > 0)
                                        {
                                            IsStop = false;

                                            TiShi[0].SetActive(false);

                                            TiShi_Num = 0;
                                        }

                                        if ((Input.touches[0].position.x - Touche_KS_Posi.x) < 0)
                                        {
                                            IsStop = false;

                                            TiShi[0].SetActive(false);

                                            TiShi_Num = 0;
                                        }
                                    }
                                    else
                                    {
                                        if ((Input.touches[0].position.y - Touche_KS_Posi.y) > 0)
                                        {
                                            IsStop = false;

                                            TiShi[0].SetActive(false);

                                            TiShi_Num = 0;
                                        }


                                        if ((Input.touches[0].position.y - Touche_KS_Posi.y) < 0)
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
                #endregion
            }
        }
    }

    /// <summary>
    /// Entering with the object tagged "Player" starts the tutorial pause and shows the prompt.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TiShi_Num = 4;

            IsStop = true;

            TiShi[0].SetActive(true);
        }
    }

}
