/*
 * A tutorial trigger: when the player enters it, it sets IsStop, remembers step 3 and shows
 * TiShi[0]. Update then waits for W or a one-finger swipe in any direction, which clears IsStop,
 * hides the prompt and resets the step. The swipe test reuses the Touche_KS_Posi and IsTouche_End
 * fields inherited from Player_Move.
 */
using UnityEngine;

/*
 * 教学提示：教授吃麻雀
 * */
public class TiShi_Box_3 : Player_Move {

    //在脚本按钮加载相对应的UI界面
    public GameObject[] TiShi;

    //相对应的样式
    private int TiShi_Num;

	// Use this for initialization
	void Start ()
    {
	
	}
	
    void Update()
    {
        if (IsStop == true)
        {
            // TiShi_Num is private to this instance, so only the box the player touched reacts to
            // the input.
            if (TiShi_Num == 3)
            {
                //PC上
                if (Input.GetKeyDown(KeyCode.W))
                {
                    IsStop = false;

                    TiShi[0].SetActive(false);

                    TiShi_Num = 0;
                }

                //手机上
                #region
                if (Input.touchCount > 0)
                {
                    // Multi-finger touches are ignored.
                    if (Input.touchCount == 1)
                    {
                        if (Input.touches[0].phase == TouchPhase.Began)
                        {
                            // The swipe start point; later frames measure movement from it.
                            Touche_KS_Posi = Input.touches[0].position;

                            IsTouche_End = false;
                        }

                        // Movement of 2 px or less on both axes counts as no swipe.
                        if (Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 2.0f || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 2.0f)
                        {
                            // Between 2 and 3 px the swipe is only taken when the finger lifts;
                            // beyond 3 px it is taken while still moving. Example: start (100,
                            // 200), now (102.5, 200) waits for release, while (104, 201) fires at
                            // once.
                            if (Input.touches[0].phase == TouchPhase.Ended || Mathf.Abs(Input.touches[0].position.x - Touche_KS_Posi.x) > 3.0f || Mathf.Abs(Input.touches[0].position.y - Touche_KS_Posi.y) > 3.0f)
                            {
                                // Handles one swipe per touch; this is reset when the next touch
                                // begins.
                                if (IsTouche_End == false)
                                {
                                    // Ties go to the vertical branch; since the earlier checks
                                    // require movement, every direction reaches a dismiss block.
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
    /// Unity calls this when a collider enters this object's trigger; only the object tagged
    /// "Player" counts.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            TiShi_Num = 3;

            IsStop = true;

            TiShi[0].SetActive(true);
        }
    }

    
}
