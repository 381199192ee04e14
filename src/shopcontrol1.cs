/*
 * Runs a shop screen. A scroll list and three gold buttons open confirmation panels. Each panel's
 * yes button either spends stored coins to raise an item, energy or stage flag, or starts a Google
 * Play in-app purchase, and its no button only closes the panel. Coins and every owned level live
 * in PreviewLabs.PlayerPrefs: Start loads them into fields, the buy handlers check the fields and
 * write back to the store, and Update re-reads money every frame for the two labels. All handlers
 * share the onoffA lock, and panels and warnings are shown or hidden only by moving their
 * Transforms between two fixed positions.
 */
using UnityEngine;
using System.Collections;

public class shopcontrol1 : MonoBehaviour {
	/// <summary>
	/// Used only by ICybtn26, which calls stageOpen on it right after the all-stages purchase is
	/// saved.
	/// </summary>
	public levelcontrol1 levelSC;
	/// <summary>
	/// Its s2Source is played first in every press handler and on every list change, so each tap
	/// gives one click sound.
	/// </summary>
	public SoundController2 scScript;
	
	public Transform mainCamera;
	public Transform levelCamPos;
	
	/// <summary>
	/// Lock flag that is true while a confirmation panel is open. MyDelegate and Inputcheck1-3 set
	/// it when they show a panel, and every yes and no handler clears it. While it is true, a list
	/// change opens nothing and only restores exIndex.
	/// </summary>
	public bool onoffA;
	/// <summary>
	/// List index of the item whose panel was opened last from the list. MyDelegate writes it back
	/// into the list while the lock is set.
	/// </summary>
	public int exIndex;
	
	public UIScrollList list;
	
	/// <summary>
	/// Confirmation panels. table1-22 and table26-28 are opened from the list and table23-25 by the
	/// buymoney buttons. Each tableN is closed by yesbuttonN or nobuttonN through ICybtnN or
	/// ICbbtnN.
	/// </summary>
	public Transform table1;
	public Transform table2;
	public Transform table3;
	public Transform table4;
	public Transform table5;
	public Transform table6;
	public Transform table7;
	public Transform table8;
	public Transform table9;
	public Transform table10;
	public Transform table11;
	public Transform table12;
	public Transform table13;
	public Transform table14;
	public Transform table15;
	public Transform table16;
	public Transform table17;
	public Transform table18;
	public Transform table19;
	public Transform table20;
	public Transform table21;
	public Transform table22;
	public Transform table23;
	public Transform table24;
	public Transform table25;
	public Transform table26;
	public Transform table27;
	public Transform table28;
	
	/// <summary>
	/// warning1 is flashed by warnM1 when the chosen level is already owned, and warning2 by warnM2
	/// when moneyC is below the price.
	/// </summary>
	public Transform warning1;
	public Transform warning2;
	
	/// <summary>
	/// yesbuttonN is bound to ICybtnN in Start, so the number in the button, handler and panel
	/// names must stay aligned.
	/// </summary>
	public UIButton yesbutton1;
	public UIButton yesbutton2;
	public UIButton yesbutton3;
	public UIButton yesbutton4;
	public UIButton yesbutton5;
	public UIButton yesbutton6;
	public UIButton yesbutton7;
	public UIButton yesbutton8;
	public UIButton yesbutton9;
	public UIButton yesbutton10;
	public UIButton yesbutton11;
	public UIButton yesbutton12;
	public UIButton yesbutton13;
	public UIButton yesbutton14;
	public UIButton yesbutton15;
	public UIButton yesbutton16;
	public UIButton yesbutton17;
	public UIButton yesbutton18;
	public UIButton yesbutton19;
	public UIButton yesbutton20;
	public UIButton yesbutton21;
	public UIButton yesbutton22;
	public UIButton yesbutton23;
	public UIButton yesbutton24;
	public UIButton yesbutton25;
	public UIButton yesbutton26;
	public UIButton yesbutton27;
	public UIButton yesbutton28;
	
	/// <summary>
	/// nobuttonN is bound to ICbbtnN, which closes tableN without changing any stored value.
	/// </summary>
	public UIButton nobutton1;
	public UIButton nobutton2;
	public UIButton nobutton3;
	public UIButton nobutton4;
	public UIButton nobutton5;
	public UIButton nobutton6;
	public UIButton nobutton7;
	public UIButton nobutton8;
	public UIButton nobutton9;
	public UIButton nobutton10;
	public UIButton nobutton11;
	public UIButton nobutton12;
	public UIButton nobutton13;
	public UIButton nobutton14;
	public UIButton nobutton15;
	public UIButton nobutton16;
	public UIButton nobutton17;
	public UIButton nobutton18;
	public UIButton nobutton19;
	public UIButton nobutton20;
	public UIButton nobutton21;
	public UIButton nobutton22;
	public UIButton nobutton23;
	public UIButton nobutton24;
	public UIButton nobutton25;
	public UIButton nobutton26;
	public UIButton nobutton27;
	public UIButton nobutton28;
	
	/// <summary>
	/// In-memory coin count. Update overwrites it from the stored "money" value every frame, so the
	/// store is the real balance. A buy handler subtracts from this copy and writes the result
	/// straight back.
	/// </summary>
	public int moneyC;
	public int mmTT;
		
	/// <summary>
	/// First-run flag read from the "already" key. Only Start uses it.
	/// </summary>
	public int alreadyC;
	/// <summary>
	/// Both labels show the same moneyC value, set in Update.
	/// </summary>
	public SpriteText txt;
	public SpriteText txt2;
	
	/// <summary>
	/// Each buymoney button opens one gold panel: 1 opens table23, 2 opens table24, 3 opens
	/// table25.
	/// </summary>
	public UIButton buymoney1;
	public UIButton buymoney2;
	public UIButton buymoney3;
	
	public UIButton backbutton;
	
	/// <summary>
	/// Mirrors of keys "w0" to "w9". For weapon1-5: 0 means nothing bought, ICybtn1-5 set 2,
	/// ICybtn7-11 set 3, and ICybtn14-18 set 1. weapon6-9 only ever become 1, through ICybtn19-22.
	/// weapon0 becomes 2 through ICybtn27 and 1 through ICybtn28.
	/// </summary>
	public int weapon0;
	public int weapon1;
	public int weapon2;
	public int weapon3;
	public int weapon4;
	public int weapon5;
	public int weapon6;
	public int weapon7;
	public int weapon8;
	public int weapon9;
	/// <summary>
	/// Mirror of the "energy" key. ICybtn6 sets it to 1, ICybtn12 to 2 and ICybtn13 to 3.
	/// </summary>
	public int playerE;
	
	/// <summary>
	/// Mirror of the "openall" key, which ICybtn26 sets to 1. keyOn is also set to 1 by that
	/// purchase and is not read anywhere in this class.
	/// </summary>
	public int stageKey;
	public int keyOn;
	
	/// <summary>
	/// Records which gold pack was requested last: 1, 2 or 3, for ICybtn23, 24 or 25.
	/// </summary>
	public int standBy;
	
	/// <summary>
	/// Sets up billing and all input delegates, seeds money on first run, then loads every stored
	/// level into its field. The seeding must come before the loads so the fields see the seeded
	/// values.
	/// </summary>
	void Start () {
		
		string _key = "your public key from the Android developer portal here"; 
		_key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY"; 
		// Initialises the Prime31 Google Play billing plugin with the key in _key. The
		// purchaseProduct calls in ICybtn23-25 go through this plugin.
		Prime31.GoogleIAB.init( _key ); 
		
		// MyDelegate runs on every change of the list's selection.
		list.AddValueChangedDelegate( MyDelegate );
		
		// Each yes button gets its own handler because a delegate receives only the pointer data,
		// not which button fired.
		yesbutton1.AddInputDelegate(ICybtn1);
		yesbutton2.AddInputDelegate(ICybtn2);
		yesbutton3.AddInputDelegate(ICybtn3);
		yesbutton4.AddInputDelegate(ICybtn4);
		yesbutton5.AddInputDelegate(ICybtn5);		
		yesbutton6.AddInputDelegate(ICybtn6);
		yesbutton7.AddInputDelegate(ICybtn7);
		yesbutton8.AddInputDelegate(ICybtn8);
		yesbutton9.AddInputDelegate(ICybtn9);
		yesbutton10.AddInputDelegate(ICybtn10);
		yesbutton11.AddInputDelegate(ICybtn11);
		yesbutton12.AddInputDelegate(ICybtn12);
		yesbutton13.AddInputDelegate(ICybtn13);
		yesbutton14.AddInputDelegate(ICybtn14);
		yesbutton15.AddInputDelegate(ICybtn15);
		yesbutton16.AddInputDelegate(ICybtn16);
		yesbutton17.AddInputDelegate(ICybtn17);
		yesbutton18.AddInputDelegate(ICybtn18);
		yesbutton19.AddInputDelegate(ICybtn19);
		yesbutton20.AddInputDelegate(ICybtn20);
		yesbutton21.AddInputDelegate(ICybtn21);
		yesbutton22.AddInputDelegate(ICybtn22);
		yesbutton23.AddInputDelegate(ICybtn23);
		yesbutton24.AddInputDelegate(ICybtn24);
		yesbutton25.AddInputDelegate(ICybtn25);		
		yesbutton26.AddInputDelegate(ICybtn26);
		yesbutton27.AddInputDelegate(ICybtn27);		
		yesbutton28.AddInputDelegate(ICybtn28);
		
		
		nobutton1.AddInputDelegate(ICbbtn1);
		nobutton2.AddInputDelegate(ICbbtn2);
		nobutton3.AddInputDelegate(ICbbtn3);
		nobutton4.AddInputDelegate(ICbbtn4);
		nobutton5.AddInputDelegate(ICbbtn5);		
		nobutton6.AddInputDelegate(ICbbtn6);
		nobutton7.AddInputDelegate(ICbbtn7);
		nobutton8.AddInputDelegate(ICbbtn8);
		nobutton9.AddInputDelegate(ICbbtn9);
		nobutton10.AddInputDelegate(ICbbtn10);
		nobutton11.AddInputDelegate(ICbbtn11);
		nobutton12.AddInputDelegate(ICbbtn12);
		nobutton13.AddInputDelegate(ICbbtn13);
		nobutton14.AddInputDelegate(ICbbtn14);
		nobutton15.AddInputDelegate(ICbbtn15);
		nobutton16.AddInputDelegate(ICbbtn16);
		nobutton17.AddInputDelegate(ICbbtn17);
		nobutton18.AddInputDelegate(ICbbtn18);
		nobutton19.AddInputDelegate(ICbbtn19);
		nobutton20.AddInputDelegate(ICbbtn20);
		nobutton21.AddInputDelegate(ICbbtn21);
		nobutton22.AddInputDelegate(ICbbtn22);
		nobutton23.AddInputDelegate(ICbbtn23);
		nobutton24.AddInputDelegate(ICbbtn24);
		nobutton25.AddInputDelegate(ICbbtn25);		
		nobutton26.AddInputDelegate(ICbbtn26);
		nobutton27.AddInputDelegate(ICbbtn27);		
		nobutton28.AddInputDelegate(ICbbtn28);		
		
		// An absent or zero "already" marks a first run.
		alreadyC = PreviewLabs.PlayerPrefs.GetInt("already");
		
		// On first run the stored balance is set to 100 and the flag to 1, both saved together by
		// Flush. On later runs this branch is skipped, so money is never reseeded, including after
		// resetEqmt, which leaves "already" untouched.
		if(alreadyC == 0){
		PreviewLabs.PlayerPrefs.SetInt("money", 100);
		PreviewLabs.PlayerPrefs.SetInt("already", 1);
		PreviewLabs.PlayerPrefs.Flush();
		}
		
		// Read after the seeding above, so a first run starts with moneyC = 100.
		moneyC = PreviewLabs.PlayerPrefs.GetInt("money");
		stageKey = PreviewLabs.PlayerPrefs.GetInt("openall");
		
		weapon0 = PreviewLabs.PlayerPrefs.GetInt("w0");
		weapon1 = PreviewLabs.PlayerPrefs.GetInt("w1");
		weapon2 = PreviewLabs.PlayerPrefs.GetInt("w2");
		weapon3 = PreviewLabs.PlayerPrefs.GetInt("w3");
		weapon4 = PreviewLabs.PlayerPrefs.GetInt("w4");
		weapon5 = PreviewLabs.PlayerPrefs.GetInt("w5");
		weapon6 = PreviewLabs.PlayerPrefs.GetInt("w6");
		weapon7 = PreviewLabs.PlayerPrefs.GetInt("w7");
		weapon8 = PreviewLabs.PlayerPrefs.GetInt("w8");
		weapon9 = PreviewLabs.PlayerPrefs.GetInt("w9");
		
		// Loaded with the weapons because ICybtn6, 12 and 13 test playerE before spending.
		playerE = PreviewLabs.PlayerPrefs.GetInt("energy");	
		
		buymoney1.AddInputDelegate(Inputcheck1);
		buymoney2.AddInputDelegate(Inputcheck2);
		buymoney3.AddInputDelegate(Inputcheck3);
		
		// The back button only moves the camera. It does not change onoffA.
		backbutton.AddInputDelegate(IClevel);
	}
	
	
	/// <summary>
	/// Re-reads the stored balance every frame and shows it. A purchase saved during a frame
	/// therefore appears on both labels by the next frame.
	/// </summary>
	void Update () {
		moneyC = PreviewLabs.PlayerPrefs.GetInt("money");
				
		// Concatenating with an empty string turns the int into its decimal text, for example 350
		// becomes "350".
		txt.Text = ""+moneyC;
		txt2.Text = ""+moneyC;
	}
	
	/// <summary>
	/// Opens the confirmation panel for the tapped list row, or undoes the tap while another panel
	/// is open.
	/// </summary>
	private void MyDelegate(IUIObject obj)
	{
		// The delegate is only registered on list, but the check keeps other senders from opening
		// panels.
		if( obj == list )
		{
			scScript.s2Source.Play();
			
			// While a panel is open, the selection is pushed back to the row that opened it. The
			// open panel stays tied to the highlighted row.
			if(onoffA == true){
				
			list.SetSelectedItem(exIndex);	
				
			} else if(onoffA == false) {
				// The lock is set before the index is matched, and the index checks below are
				// separate ifs rather than a chain. Exactly one of them matches a row from 0 to
				// 24.
				onoffA = true;
				
				// Rows do not map to panels by number. Row 7 opens table27, row 15 opens table28
				// and row 0 opens table26. The other rows shift down past those slots: rows 1-6
				// open table1-6, rows 8-14 open table7-13, and rows 16-24 open table14-22. For
				// example, row 16 opens table14, whose yes button is ICybtn14.
				if(list.SelectedItem.Index == 7){
				// (7000, 1, -7) is the position every panel and warning is moved to when shown.
				// (0, -500, -7) is where each is moved when hidden.
				table27.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 7;
				}
				
				if(list.SelectedItem.Index == 15){
				table28.transform.position = new Vector3(7000f, 1f, -7f);	
				exIndex = 15;
				}
				
				// Row 0 opens the all-stages panel, whose yes button is ICybtn26.
				if(list.SelectedItem.Index == 0){
				table26.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 0;
				}
								
				if(list.SelectedItem.Index == 1){
				table1.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 1;	
				}
				
				if(list.SelectedItem.Index == 2){
				table2.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 2;	
				}
				
				if(list.SelectedItem.Index == 3){
				table3.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 3;	
				}
				
				if(list.SelectedItem.Index == 4){
				table4.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 4;	
				}
				
				if(list.SelectedItem.Index == 5){
				table5.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 5;	
				}
				
				if(list.SelectedItem.Index == 6){
				table6.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 6;	
				}
				
				// The first shifted row: index 8 opens table7, the second-level weapon1 panel.
				if(list.SelectedItem.Index == 8){
				table7.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 8;	
				}
				
				if(list.SelectedItem.Index == 9){
				table8.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 9;	
				}
				
				if(list.SelectedItem.Index == 10){
				table9.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 10;	
				}
				
				if(list.SelectedItem.Index == 11){
				table10.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 11;	
				}
				
				if(list.SelectedItem.Index == 12){
				table11.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 12;	
				}
				
				if(list.SelectedItem.Index == 13){
				table12.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 13;	
				}
				
				if(list.SelectedItem.Index == 14){
				table13.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 14;	
				}
				
				// Row 16 skips slot 15, so it opens table14, the third-level weapon1 panel.
				if(list.SelectedItem.Index == 16){
				table14.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 16;	
				}
				
				if(list.SelectedItem.Index == 17){
				table15.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 17;	
				}
				
				if(list.SelectedItem.Index == 18){
				table16.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 18;	
				}
				
				if(list.SelectedItem.Index == 19){
				table17.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 19;	
				}
				
				if(list.SelectedItem.Index == 20){
				table18.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 20;	
				}
				
				if(list.SelectedItem.Index == 21){
				table19.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 21;	
				}
				
				if(list.SelectedItem.Index == 22){
				table20.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 22;	
				}
				
				if(list.SelectedItem.Index == 23){
				table21.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 23;	
				}
				
				if(list.SelectedItem.Index == 24){
				table22.transform.position = new Vector3(7000f, 1f, -7f);
				exIndex = 24;	
				}
				
				
				
			} //onoff
		
		}//obj
	}
	
	
	/// <summary>
	/// Opens gold panel table23 under the same lock as the list. exIndex is not touched, so a list
	/// tap during this panel restores whatever row was set last.
	/// </summary>
	private void Inputcheck1(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			
			if(onoffA == false){
			onoffA = true;
			table23.transform.position = new Vector3(7000f, 1f, -7f);
				
			}
		}
	}
	
	/// <summary>
	/// Opens gold panel table24, following the same lock rule as Inputcheck1.
	/// </summary>
	private void Inputcheck2(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			
			if(onoffA == false){
			onoffA = true;
			table24.transform.position = new Vector3(7000f, 1f, -7f);
				
			}
			
		}
	}
	
	/// <summary>
	/// Opens gold panel table25, following the same lock rule as Inputcheck1.
	/// </summary>
	private void Inputcheck3(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			
			if(onoffA == false){
			onoffA = true;
			table25.transform.position = new Vector3(7000f, 1f, -7f);
				
			}
		}
	}
	
	/// <summary>
	/// Moves the main camera to the level-select camera anchor on press.
	/// </summary>
	private void IClevel(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			
			mainCamera.position = levelCamPos.position;
			
		}
	}
	
	//item buy
	private void ICybtn1(ref POINTER_INFO ptr){
		// Buys the first level of weapon1 for 30 coins. The handler clears the lock, runs exactly
		// one of three outcomes (already owned, bought, or too poor), then closes table1 whatever
		// happened. ICybtn2-5 follow the same shape with other prices.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			// Any nonzero value, whether 1, 2 or 3, counts as already owned. A higher level bought
			// earlier therefore blocks this cheaper level.
			if(weapon1 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 30 && weapon1 == 0){
					moneyC -= 30;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					// Level value 2 marks the first-level purchase for weapon1-5.
					PreviewLabs.PlayerPrefs.SetInt("w1", 2);
					
					// One Flush after both SetInt calls saves the new balance and the new level
					// together.
					PreviewLabs.PlayerPrefs.Flush();
					// The field is updated too, because the next press checks the field rather
					// than re-reading the store.
					weapon1 = 2;				
				} else if(moneyC < 30 && weapon1 == 0){
					StartCoroutine (warnM2());					
				}
			
			// Hidden on every outcome. Any warning started above stays visible on its own
			// one-second timer.
			table1.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn1 for weapon2 at 50 coins.
	/// </summary>
	private void ICybtn2(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon2 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 50 && weapon2 == 0){
					moneyC -= 50;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w2", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon2 = 2;				
				} else if(moneyC < 50 && weapon2 == 0){
					StartCoroutine (warnM2());					
				}
			
			table2.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn1 for weapon3 at 100 coins.
	/// </summary>
	private void ICybtn3(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon3 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 100 && weapon3 == 0){
					moneyC -= 100;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w3", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon3 = 2;				
				} else if(moneyC < 100 && weapon3 == 0){
					StartCoroutine (warnM2());					
				}
			
			table3.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn1 for weapon4 at 100 coins.
	/// </summary>
	private void ICybtn4(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon4 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 100 && weapon4 == 0){
					moneyC -= 100;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w4", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon4 = 2;				
				} else if(moneyC < 100 && weapon4 == 0){
					StartCoroutine (warnM2());					
				}
			
			table4.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn1 for weapon5 at 50 coins.
	/// </summary>
	private void ICybtn5(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon5 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 50 && weapon5 == 0){
					moneyC -= 50;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w5", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon5 = 2;				
				} else if(moneyC < 50 && weapon5 == 0){
					StartCoroutine (warnM2());					
				}
			
			table5.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys energy level 1 for 200 coins, but only while playerE is 0. Any higher energy level
	/// counts as owned.
	/// </summary>
	private void ICybtn6(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(playerE != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 200 && playerE == 0){
					moneyC -= 200;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("energy", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					playerE = 1;				
				} else if(moneyC < 200 && playerE == 0){
					StartCoroutine (warnM2());					
				}
			
			table6.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys the second level of weapon1 (value 3) for 500 coins. It is allowed from 0 or 2, and
	/// refused when the value is 1 or 3.
	/// </summary>
	private void ICybtn7(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			// Value 1 from ICybtn14 also blocks this level, so a weapon at the top level cannot be
			// moved back down to 3.
			if(weapon1 == 1 || weapon1 == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				// The two money checks are separate ifs, so the second still runs after a
				// successful buy. For example, with moneyC 800 and weapon1 0, the first check
				// spends 500 and leaves 300 with weapon1 = 3. The second check sees 300 < 500, but
				// weapon1 is now 3, so no warning appears.
				if(moneyC >= 500){
				
				if(weapon1 == 0 || weapon1 == 2){
					moneyC -= 500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w1", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon1 = 3;				
				}
				
				} 
				
				// The inner level check is what keeps the warning from showing right after a
				// successful buy that drops the balance below the price.
				if(moneyC < 500){
				
				if(weapon1 == 0 || weapon1 == 2){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table7.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn7 for weapon2 at 500 coins.
	/// </summary>
	private void ICybtn8(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			if(weapon2 == 1 || weapon2 == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				if(moneyC >= 500){
				
				if(weapon2 == 0 || weapon2 == 2){
					moneyC -= 500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w2", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon2 = 3;				
				}
				
				} 
				
				if(moneyC < 500){
				
				if(weapon2 == 0 || weapon2 == 2){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table8.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn7 for weapon3 at 700 coins.
	/// </summary>
	private void ICybtn9(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			if(weapon3 == 1 || weapon3 == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				if(moneyC >= 700){
				
				if(weapon3 == 0 || weapon3 == 2){
					moneyC -= 700;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w3", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon3 = 3;				
				}
				
				} 
				
				if(moneyC < 700){
				
				if(weapon3 == 0 || weapon3 == 2){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table9.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn7 for weapon4 at 700 coins.
	/// </summary>
	private void ICybtn10(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			if(weapon4 == 1 || weapon4 == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				if(moneyC >= 700){
				
				if(weapon4 == 0 || weapon4 == 2){
					moneyC -= 700;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w4", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon4 = 3;				
				}
				
				} 
				
				if(moneyC < 700){
				
				if(weapon4 == 0 || weapon4 == 2){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table10.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn7 for weapon5 at 500 coins.
	/// </summary>
	private void ICybtn11(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			if(weapon5 == 1 || weapon5 == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				if(moneyC >= 500){
				
				if(weapon5 == 0 || weapon5 == 2){
					moneyC -= 500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w5", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon5 = 3;				
				}
				
				} 
				
				if(moneyC < 500){
				
				if(weapon5 == 0 || weapon5 == 2){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table11.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys energy level 2 for 700 coins from level 0 or 1, and refuses when energy is already 2 or
	/// 3. The separate money checks work as in ICybtn7.
	/// </summary>
	private void ICybtn12(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			if(playerE == 2 || playerE == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else {
				
				if(moneyC >= 700){
				
				if(playerE == 0 || playerE == 1){
					moneyC -= 700;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("energy", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					playerE = 2;				
				}
				
				} 
				
				if(moneyC < 700){
				
				if(playerE == 0 || playerE == 1){
					StartCoroutine (warnM2());	
				}
				
				}
				}
				
			table12.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys energy level 3 for 900 coins from any lower level, including 0, so levels 1 and 2 can
	/// be skipped.
	/// </summary>
	private void ICybtn13(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(playerE == 3){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 900 && playerE != 3){
					moneyC -= 900;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("energy", 3);
					
					PreviewLabs.PlayerPrefs.Flush();
					playerE = 3;				
				} else if(moneyC < 900 && playerE != 3){
					StartCoroutine (warnM2());					
				}
			
			table13.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys the top level of weapon1 (value 1) for 1500 coins from any other value. For example,
	/// weapon1 = 3 with moneyC 2000 ends with weapon1 = 1 and moneyC 500.
	/// </summary>
	private void ICybtn14(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon1 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon1 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w1", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon1 = 1;				
				} else if(moneyC < 1500 && weapon1 != 1){
					StartCoroutine (warnM2());					
				}
			
			table14.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn14 for weapon2.
	/// </summary>
	private void ICybtn15(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon2 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon2 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w2", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon2 = 1;				
				} else if(moneyC < 1500 && weapon2 != 1){
					StartCoroutine (warnM2());					
				}
			
			table15.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn14 for weapon3.
	/// </summary>
	private void ICybtn16(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon3 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon3 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w3", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon3 = 1;				
				} else if(moneyC < 1500 && weapon3 != 1){
					StartCoroutine (warnM2());					
				}
			
			table16.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}

	/// <summary>
	/// Same as ICybtn14 for weapon4.
	/// </summary>
	private void ICybtn17(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon4 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon4 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w4", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon4 = 1;				
				} else if(moneyC < 1500 && weapon4 != 1){
					StartCoroutine (warnM2());					
				}
			
			table17.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Same as ICybtn14 for weapon5.
	/// </summary>
	private void ICybtn18(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon5 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon5 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w5", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon5 = 1;				
				} else if(moneyC < 1500 && weapon5 != 1){
					StartCoroutine (warnM2());					
				}
			
			table18.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// weapon6 has only this one purchasable level: 1500 coins sets it to 1. ICybtn20-22 do the
	/// same for weapon7, weapon8 and weapon9.
	/// </summary>
	private void ICybtn19(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon6 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon6 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w6", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon6 = 1;				
				} else if(moneyC < 1500 && weapon6 != 1){
					StartCoroutine (warnM2());					
				}
			
			table19.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	private void ICybtn20(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon7 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon7 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w7", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon7 = 1;				
				} else if(moneyC < 1500 && weapon7 != 1){
					StartCoroutine (warnM2());					
				}
			
			table20.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	private void ICybtn21(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon8 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon8 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w8", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon8 = 1;				
				} else if(moneyC < 1500 && weapon8 != 1){
					StartCoroutine (warnM2());					
				}
			
			table21.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	private void ICybtn22(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon9 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1500 && weapon9 != 1){
					moneyC -= 1500;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w9", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon9 = 1;				
				} else if(moneyC < 1500 && weapon9 != 1){
					StartCoroutine (warnM2());					
				}
			
			table22.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	//money buy
	private void ICybtn23(ref POINTER_INFO ptr){
		// Starts a Google Play purchase of the first gold pack and closes table23. No coins are
		// added here; this handler only sends the request.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			
			scScript.s2Source.Play();
			onoffA = false;
			
			// Set before the purchase call so the requested pack number is recorded even if the
			// call returns at once.
			standBy = 1;
			
			// Product id and developer payload passed unchanged to the billing plugin initialised
			// in Start.
			Prime31.GoogleIAB.purchaseProduct("com.branevik.fbengold1", "payload that gets stored and returned");
			
			table23.transform.position = new Vector3(0f, -500f, -7f);
		}
	}
	
	/// <summary>
	/// Same as ICybtn23 for the second gold pack, recorded as standBy 2.
	/// </summary>
	private void ICybtn24(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			
			scScript.s2Source.Play();
			onoffA = false;
			
			standBy = 2;
			
			Prime31.GoogleIAB.purchaseProduct("com.branevik.fbengold2", "payload that gets stored and returned");
			
			table24.transform.position = new Vector3(0f, -500f, -7f);
		}
	}
	
	/// <summary>
	/// Same as ICybtn23 for the third gold pack, recorded as standBy 3.
	/// </summary>
	private void ICybtn25(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			
			scScript.s2Source.Play();
			onoffA = false;
			
			standBy = 3;
			
			Prime31.GoogleIAB.purchaseProduct("com.branevik.fbengold3", "payload that gets stored and returned");
			
			table25.transform.position = new Vector3(0f, -500f, -7f);
		}
	}
	
	//other
	private void ICybtn26(ref POINTER_INFO ptr){
		// Buys the all-stages unlock for 300 coins. It saves "openall" = 1, sets stageKey and
		// keyOn, and then calls levelSC.stageOpen.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			//stage open
			if(stageKey == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 300 && stageKey != 1){
					moneyC -= 300;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("openall", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					stageKey = 1; 
					keyOn = 1;
					
					// Called only after Flush, so the new flag is already saved when stageOpen
					// runs.
					levelSC.stageOpen();
					
				} else if(moneyC < 300 && stageKey != 1){
					StartCoroutine (warnM2());					
				}
			
			table26.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys weapon0 at value 2 for 300 coins, only while weapon0 is 0.
	/// </summary>
	private void ICybtn27(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon0 != 0){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 300 && weapon0 == 0){
					moneyC -= 300;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w0", 2);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon0 = 2;				
				} else if(moneyC < 300 && weapon0 == 0){
					StartCoroutine (warnM2());					
				}
			
			table27.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	/// <summary>
	/// Buys weapon0 at value 1 for 1000 coins from any other value, including 2.
	/// </summary>
	private void ICybtn28(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			onoffA = false;
			
			if(weapon0 == 1){
					StartCoroutine (warnM1());	
					///한번 샀음
				} else if(moneyC >= 1000 && weapon0 != 1){
					moneyC -= 1000;
					PreviewLabs.PlayerPrefs.SetInt("money", moneyC);
					
					PreviewLabs.PlayerPrefs.SetInt("w0", 1);
					
					PreviewLabs.PlayerPrefs.Flush();
					weapon0 = 1;				
				} else if(moneyC < 1000 && weapon0 != 1){
					StartCoroutine (warnM2());					
				}
			
			table28.transform.position = new Vector3(0f, -500f, -7f);
			
		}
	}
	
	
	//no function	
	private void ICbbtn1(ref POINTER_INFO ptr){
		// Closes table1 without buying. The panel is hidden before the lock is cleared, and the
		// same holds for ICbbtn2-28.
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table1.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn2(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table2.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		
		}
	}
	
	private void ICbbtn3(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table3.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn4(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table4.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn5(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table5.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn6(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table6.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}	
	
	private void ICbbtn7(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table7.transform.position = new Vector3(0f, -500f, -7f);
			onoffA = false;
		}
	}
	
	private void ICbbtn8(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table8.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn9(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table9.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn10(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table10.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn11(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table11.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}	
	
	private void ICbbtn12(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table12.transform.position = new Vector3(0f, -500f, -7f);
			onoffA = false;
		}
	}
	
	private void ICbbtn13(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table13.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn14(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table14.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn15(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table15.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn16(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table16.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn17(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table17.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn18(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table18.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}	
	
	private void ICbbtn19(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table19.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn20(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table20.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn21(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table21.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn22(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table22.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	/// <summary>
	/// Closes gold panel table23 without requesting a purchase, so standBy keeps its previous
	/// value.
	/// </summary>
	private void ICbbtn23(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table23.transform.position = new Vector3(0f, -500f, -7f);
			onoffA = false;
		}
	}
	
	private void ICbbtn24(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table24.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn25(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table25.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	private void ICbbtn26(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table26.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}	
	
	private void ICbbtn27(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table27.transform.position = new Vector3(0f, -500f, -7f);
			onoffA = false;
		}
	}
	
	private void ICbbtn28(ref POINTER_INFO ptr){
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS){
			scScript.s2Source.Play();
			table28.transform.position = new Vector3(0f, -500f, -7f);
			 onoffA = false;
		}
	}
	
	/// <summary>
	/// Shows the already-owned warning for one second. Two calls within that second both run, and
	/// the earlier one hides the panel first.
	/// </summary>
	IEnumerator warnM1 (){
		
		warning1.transform.position = new Vector3(7000f, 1f, -7f);
			
		// Waits in scaled game time, so a Time.timeScale of 0 keeps the warning on screen.
		yield return new WaitForSeconds(1f);
		warning1.transform.position = new Vector3(0f, -500f, -7f);		
	}
	
	/// <summary>
	/// Shows the not-enough-coins warning for one second, with the same overlap rule as warnM1.
	/// </summary>
	IEnumerator warnM2 (){
		
		warning2.transform.position = new Vector3(7000f, 1f, -7f);
			
		yield return new WaitForSeconds(1f);
		warning2.transform.position = new Vector3(0f, -500f, -7f);		
	}
	
	/// <summary>
	/// Resets every stored level, the money balance and the all-stages flag to 0, saves them in one
	/// Flush, then zeroes the matching fields. keyOn and the "already" key are not touched.
	/// </summary>
	public void resetEqmt(){
		PreviewLabs.PlayerPrefs.SetInt("w0", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w1", 0);
					
		PreviewLabs.PlayerPrefs.SetInt("w2", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w3", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w4", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w5", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w6", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w7", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w8", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("w9", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("energy", 0);
		
		// Money goes to 0 rather than back to 100, because Start reseeds only when "already" is 0.
		PreviewLabs.PlayerPrefs.SetInt("money", 0);
		
		PreviewLabs.PlayerPrefs.SetInt("openall", 0);
	
		PreviewLabs.PlayerPrefs.Flush();
		
		//the open shop reads these, not the saved values
		weapon0 = 0;
		weapon1 = 0;
		weapon2 = 0;
		weapon3 = 0;
		weapon4 = 0;
		weapon5 = 0;
		weapon6 = 0;
		weapon7 = 0;
		weapon8 = 0;
		weapon9 = 0;
		playerE = 0;
		stageKey = 0;
	}	
	
}
