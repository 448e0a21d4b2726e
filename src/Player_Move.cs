/*
 * Drives the runner's CharacterController each frame while Floor_IsOk holds. PlayerGravity sets
 * vertical motion, PlayerMove adds forward speed and turns swipes or keys into lane changes, jumps
 * and rolls, DoMove slides toward the lane stored in CentreValue, and TongYi_Move applies
 * Player_Vect. Player_Vect is rebuilt every frame, while jump state lives in ChuSpeed, IsJump and
 * Jump_Num. Once Player_IsOver is set, Dead replays each frame and nothing moves.
 */
using UnityEngine;

public class Player_Move : All_GKDingYi {
	/// <summary>
	/// Static, so all instances share it; it counts extra jumps left and resets to 2 on landing.
	/// </summary>
	public static int Jump_Num = 2;
	public CharacterController Player_Char;
	public Animator Player_Anim;
	public Vector2 Touche_KS_Posi = new Vector2 ();
	public Vector2 Touche_End_Posi = new Vector2 ();

	private Vector3 Player_Vect = Vector3.zero;


	public AudioSource TeXiao_Source;
	public AudioClip[] Sound;

	public bool IsTouche_End;

	private float MoSpeed;
	private float ChuSpeed;
	private float CentreValue;
	private float Is_Rool_Time;

	
	// Use this for initialization
	void Start() {
		// Keeps the current value when no key is saved; effects play only when it equals 1.
		Audio_TeXiao_Num=PlayerPrefs.GetInt("TeXiao_Sound",Audio_TeXiao_Num);
	}
	
	// Update is called once per frame
	void Update() {

		if(Player_IsOver){
			Player_Anim.Play("Dead");
			return;
		}

		if (Floor_IsOk) {
			Player_Vect = Vector3.zero;
		
			PlayerGravity ();
			PlayerMove ();
			DoMove ();
			TongYi_Move ();
		}
	}



	/// <summary>
	/// 角色的重力.
	/// </summary>
	private void PlayerGravity() {

		if (IsJump) {
			// ChuSpeed is the speed before this frame's gravity and MoSpeed the speed after it;
			// the step is their sum times 2 times deltaTime. Example: after a jump, ChuSpeed 0.9
			// and a gravity change g give (1.8 + g) * 2 * deltaTime.
			MoSpeed = ChuSpeed + Player_Gravity * Time.deltaTime;
			Player_Vect.y = (ChuSpeed + MoSpeed) * 2 * Time.deltaTime;
			// Applies the vertical step now; Update's later TongYi_Move applies Player_Vect again
			// with its forward and sideways parts, so y moves twice per frame while jumping.
			TongYi_Move ();
			ChuSpeed = MoSpeed;

			//判断是否站在地面上
			if (Player_Char.isGrounded || transform.position.y<0.1f) {
				// Landing counts when the controller is grounded or height drops below 0.1; it
				// restores two extra jumps and ends the jump loop.
				IsJump = false;
				Jump_Num = 2;
				Player_Anim.SetBool("JumpLoop",false);
			}
		} else {
			// On the ground speed starts from 0, giving only a downward pull; if the controller
			// ends ungrounded, the next frame takes the jump branch.
			MoSpeed = 0 + Player_Gravity * Time.deltaTime;
			Player_Vect.y = (0 + MoSpeed) * 2 * Time.deltaTime;
			
			Player_Char.Move (Player_Vect);
			if(!Player_Char.isGrounded){
				IsJump=true;
			}
		}
	}


	/// <summary>
	/// 玩家移动
	/// </summary>
	private void PlayerMove() {
		// Forward motion is applied even before Player_OkGo; only input waits for it.
		Player_Vect.z = ForWard_Speed * Time.deltaTime;



		//判断是否开始游戏
		if (Player_OkGo) {

			/*----- Android移动平台判断 -----*/

			if (IsAndroid) {

				//判断是否有点击
				if (Input.touchCount > 0 && Input.touchCount == 1) {

					//滑动初始坐标
					if (Input.touches [0].phase == TouchPhase.Began) {
						// The start point is recorded only on Began, and IsTouche_End clears so
						// this touch can fire one gesture.
						Touche_KS_Posi = Input.touches [0].position;
						IsTouche_End=false;
					}
				
					//判断是否滑动


					if (Mathf.Abs (Input.touches [0].position.x - Touche_KS_Posi.x) > 50 || Mathf.Abs (Input.touches [0].position.y - Touche_KS_Posi.y) > 50) {

						//滑动结束时的坐标
						if (Input.touches [0].phase == TouchPhase.Ended || Mathf.Abs (Input.touches [0].position.x - Touche_KS_Posi.x) > 80 || Mathf.Abs (Input.touches [0].position.y - Touche_KS_Posi.y) > 80) {

						// A gesture fires once the touch has moved more than 50 pixels on an axis
						// and has ended or passed 80; IsTouche_End then blocks more until a new
						// touch begins. Example: dx 90, dy 20 is a right swipe since |dx| > |dy|.
						if(IsTouche_End==false){
							if (Mathf.Abs (Input.touches [0].position.x - Touche_KS_Posi.x) > Mathf.Abs (Input.touches [0].position.y - Touche_KS_Posi.y)) {

								// Accepted only when no lane change is running and x is not 2.2;
								// it moves the target CentreValue by 2.2 and DoMove does the
								// sliding.
								if (Input.touches [0].position.x - Touche_KS_Posi.x > 0 && IsRight == false) {
									if (transform.position.x != 2.2f && IsRight == false && IsLeft == false) {
										TeXiao_Source.clip=Sound[0];
										TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
										
										if(Audio_TeXiao_Num==1){
											TeXiao_Source.Play();
                                        }
                                        
                                        Player_Anim.SetBool("TurnRight", true);
										CentreValue += 2.2f;
										IsRight = true;
									}
								
								}
							
							
								if (Input.touches [0].position.x - Touche_KS_Posi.x < 0 && IsLeft == false) {
									if (transform.position.x != -2.2f && IsLeft == false && IsRight == false) {
										TeXiao_Source.clip=Sound[0];
										TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
										
										if(Audio_TeXiao_Num==1){
											TeXiao_Source.Play();
                                        }
                                        
                                        Player_Anim.SetBool("TurnLeft", true);
										CentreValue -= 2.2f;
										IsLeft = true;
									}
								}
						
							
							} else {
								if (Input.touches [0].position.y - Touche_KS_Posi.y > 0) {
									// With Is_JiaJump on, jumps are allowed in the air while
									// Jump_Num is above zero, each restarting upward speed at 0.9.
									if (Is_JiaJump && Jump_Num != 0) {
										TeXiao_Source.clip=Sound[0];
										TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
										
										if(Audio_TeXiao_Num==1){
											TeXiao_Source.Play();
                                        }
                                        
                                        Jump_Num--;
                                        
                                        ChuSpeed = 0.9f;




                                            IsJump = true;
									
									Player_Anim.Play("JumpLoop");
									Player_Anim.SetBool("JumpLoop",true);
								}

									// Without Is_JiaJump only a grounded jump is allowed, and
									// Jump_Num is untouched.
									if (IsJump==false && Is_JiaJump==false) {
										TeXiao_Source.clip=Sound[0];
										TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
										
										if(Audio_TeXiao_Num==1){
											TeXiao_Source.Play();
                                        }
                                        
                                        ChuSpeed = 0.9f;
                                        IsJump = true;
									
									Player_Anim.Play("JumpLoop");
									Player_Anim.SetBool("JumpLoop",true);
									}
								}
							
							

								// Rolls only when no turn animation is active. ChuSpeed -5 matters
								// only while IsJump is set, pulling the player down fast; Is_Rool
								// is set only when grounded.
								if (Input.touches [0].position.y - Touche_KS_Posi.y < 0 && !Player_Anim.GetBool ("TurnLeft") && !Player_Anim.GetBool ("TurnRight")) {
									TeXiao_Source.clip=Sound[0];
									TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
									
									if(Audio_TeXiao_Num==1){
										TeXiao_Source.Play();
                                    }
                                    
                                    if (Player_Char.isGrounded) {

										Is_Rool=true;
									}
									
									Is_Rool_Time = Time.time;
									ChuSpeed = -5;
									Player_Anim.Play ("Roll", -1, 0.02f);
								}

							}
							IsTouche_End=true;

						}

						}
					
					}

				}
			}

			/*----- PC移动平台判断 -----*/

			if (IsWindows) {

				// W is checked on its own, while A, D and S are chained with else-if, so at most
				// one of them acts per frame.
				if (Input.GetKeyDown (KeyCode.W)) {
					if (Is_JiaJump && Jump_Num != 0) {
						TeXiao_Source.clip=Sound[0];
						TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
						
						if(Audio_TeXiao_Num==1){
							TeXiao_Source.Play();
                        }
                        
                        Jump_Num--;
						ChuSpeed = 0.9f;
                            IsJump = true;
						Player_Anim.Play("JumpLoop");
						Player_Anim.SetBool("JumpLoop",true);
					
						
					}
					
					if (IsJump==false && Is_JiaJump==false) {
						TeXiao_Source.clip=Sound[0];
						TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
						if(Audio_TeXiao_Num==1){
							TeXiao_Source.Play();
                        }
                        
                        ChuSpeed = 0.9f;
						IsJump = true;
						Player_Anim.Play("JumpLoop");
						Player_Anim.SetBool("JumpLoop",true);
					}
				}
			
				if (Input.GetKeyDown (KeyCode.A)) {
					if (IsLeft == false) {
						if (transform.position.x != -2.2f && IsLeft == false && IsRight == false) {
							TeXiao_Source.clip=Sound[0];
							TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
							if(Audio_TeXiao_Num==1){
								TeXiao_Source.Play();
                            }
                            
                            Player_Anim.SetBool("TurnLeft", true);
							CentreValue -= 2.2f;
							IsLeft = true;
						}
					}
				} else if (Input.GetKeyDown (KeyCode.D)) {
					if (IsRight == false) {
						if (transform.position.x != 2.2f && IsRight == false && IsLeft == false) {
							TeXiao_Source.clip=Sound[0];
							TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
							
							if(Audio_TeXiao_Num==1){
								TeXiao_Source.Play();
                            }
                            
                            Player_Anim.SetBool("TurnRight", true);
							CentreValue += 2.2f;
							IsRight = true;
						}
					}
				} else if (Input.GetKeyDown (KeyCode.S) && !Player_Anim.GetBool ("TurnLeft") && !Player_Anim.GetBool ("TurnRight")) {
					TeXiao_Source.clip=Sound[0];
					TeXiao_Source.volume=PlayerPrefs.GetFloat("AllSound",All_Audio_Num);
					
					if(Audio_TeXiao_Num==1){
						TeXiao_Source.Play();
                    }
                    
                    if (Player_Char.isGrounded) {
						Is_Rool=true;
					}

					Is_Rool_Time = Time.time;
					ChuSpeed = -5;
					Player_Anim.Play ("Roll", -1, 0.02f);
				}
			}


			// Is_Rool clears 0.4 seconds after the last roll input.
			if (Time.time > (Is_Rool_Time + 0.4f)) {
				Is_Rool=false;
			}
		
		}

	}

	/// <summary>
	/// 角色移动处理
	/// </summary>
	private void DoMove() {

		//测试是否需要左移
		if (IsLeft) {
			// At or past CentreValue, x snaps to it and both direction flags clear, allowing the
			// next lane change; otherwise x moves at 8 units per second. Example: a 2.2 shift
			// takes about 0.28 seconds.
			if (transform.position.x <= CentreValue) {
				Player_Anim.SetBool("TurnLeft",false);
				IsLeft=false;
				IsRight=false;
				Vector3 pos = transform.position;
				pos.x=CentreValue;
				transform.position=pos;
			}else{
				Player_Vect.x = -8f * Time.deltaTime;
			}
		}

		//测试是否需要右移
		if (IsRight) {
			if (transform.position.x >= CentreValue) {
				Player_Anim.SetBool("TurnRight",false);
				IsLeft=false;
				IsRight=false;
				Vector3 pos = transform.position;
				pos.x=CentreValue;
				transform.position=pos;
			}else{
				Player_Vect.x = 8f * Time.deltaTime;
			}
		}
	}




	private void TongYi_Move() {
		// Called from Update after every part of Player_Vect is set, and also from PlayerGravity
		// during a jump.
		Player_Char.Move (Player_Vect);
	}
}
