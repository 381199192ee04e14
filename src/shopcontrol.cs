/*
 * Runs a shop screen that sells nine items at 500 each and adds fixed amounts to a "money"
 * balance, keeping both in PlayerPrefs. Start wires every button and the list to their handlers,
 * then loads the balance and nine ownership flags. Update copies the balance into a label each
 * frame. Choosing a list row or pressing a buymoney button moves a table panel to (0,1,-7) and
 * sets onoffA; that panel's yes or no handler moves it back to y -500 and clears onoffA. The yes
 * handlers for tables 1 to 9 check ownership and funds, and a refusal shows a warning panel for
 * one second through a coroutine.
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;

public class shopcontrol : MonoBehaviour {
	
	/// <summary>
	/// Set true when a table panel is opened and cleared by every yes and no handler. While it is
	/// true, list changes are reverted to exIndex and the buymoney buttons do nothing.
	/// </summary>
	public bool onoffA;
	/// <summary>
	/// Index of the list row whose table was last opened, used to restore the selection while a
	/// panel is open.
	/// </summary>
	public int exIndex;
	
	public UIScrollList list;
	/// <summary>
	/// Tables 1 to 9 match list rows 0 to 8 and pair with the yesbutton and nobutton of the same
	/// number. Tables 10 to 12 are opened by buymoney1 to buymoney3.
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
	/// <summary>
	/// warnM1 shows warning1 when the item is already owned; warnM2 shows warning2 when the balance
	/// is under 500.
	/// </summary>
	public Transform warning1;
	public Transform warning2;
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
	
	/// <summary>
	/// In-memory copy of the PlayerPrefs "money" key; handlers change it first and then write it
	/// back.
	/// </summary>
	public int moneyC;
	public SpriteText txt;
	public UIButton buymoney1;
	public UIButton buymoney2;
	public UIButton buymoney3;
	
	public UIButton backbutton;
	
	/// <summary>
	/// Each weaponN mirrors PlayerPrefs key "wN"; 1 means bought and any other value means not
	/// bought.
	/// </summary>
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
	/// Every inspector reference used here must be assigned, because each one is dereferenced
	/// without a check.
	/// </summary>
	void Start () {
		
		// MyDelegate receives every value change of the list, including changes made by
		// SetSelectedItem.
		list.AddValueChangedDelegate(new EZValueChangedDelegate(MyDelegate));
		
		yesbutton1.AddInputDelegate(new EZInputDelegate(ICybtn1));
		yesbutton2.AddInputDelegate(new EZInputDelegate(ICybtn2));
		yesbutton3.AddInputDelegate(new EZInputDelegate(ICybtn3));
		yesbutton4.AddInputDelegate(new EZInputDelegate(ICybtn4));
		yesbutton5.AddInputDelegate(new EZInputDelegate(ICybtn5));
		yesbutton6.AddInputDelegate(new EZInputDelegate(ICybtn6));
		yesbutton7.AddInputDelegate(new EZInputDelegate(ICybtn7));
		yesbutton8.AddInputDelegate(new EZInputDelegate(ICybtn8));
		yesbutton9.AddInputDelegate(new EZInputDelegate(ICybtn9));
		yesbutton10.AddInputDelegate(new EZInputDelegate(ICybtn10));
		yesbutton11.AddInputDelegate(new EZInputDelegate(ICybtn11));
		yesbutton12.AddInputDelegate(new EZInputDelegate(ICybtn12));
		
		nobutton1.AddInputDelegate(new EZInputDelegate(ICbbtn1));
		nobutton2.AddInputDelegate(new EZInputDelegate(ICbbtn2));
		nobutton3.AddInputDelegate(new EZInputDelegate(ICbbtn3));
		nobutton4.AddInputDelegate(new EZInputDelegate(ICbbtn4));
		nobutton5.AddInputDelegate(new EZInputDelegate(ICbbtn5));
		nobutton6.AddInputDelegate(new EZInputDelegate(ICbbtn6));
		nobutton7.AddInputDelegate(new EZInputDelegate(ICbbtn7));
		nobutton8.AddInputDelegate(new EZInputDelegate(ICbbtn8));
		nobutton9.AddInputDelegate(new EZInputDelegate(ICbbtn9));
		nobutton10.AddInputDelegate(new EZInputDelegate(ICbbtn10));
		nobutton11.AddInputDelegate(new EZInputDelegate(ICbbtn11));
		nobutton12.AddInputDelegate(new EZInputDelegate(ICbbtn12));
		
		
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so a first run starts with 0
		// money and every weapon flag at 0.
		moneyC = PlayerPrefs.GetInt("money");
		
		weapon1 = PlayerPrefs.GetInt("w1");
		weapon2 = PlayerPrefs.GetInt("w2");
		weapon3 = PlayerPrefs.GetInt("w3");
		weapon4 = PlayerPrefs.GetInt("w4");
		weapon5 = PlayerPrefs.GetInt("w5");
		weapon6 = PlayerPrefs.GetInt("w6");
		weapon7 = PlayerPrefs.GetInt("w7");
		weapon8 = PlayerPrefs.GetInt("w8");
		weapon9 = PlayerPrefs.GetInt("w9");
		
		buymoney1.AddInputDelegate(new EZInputDelegate(Inputcheck1));
		buymoney2.AddInputDelegate(new EZInputDelegate(Inputcheck2));
		buymoney3.AddInputDelegate(new EZInputDelegate(Inputcheck3));
		
		backbutton.AddInputDelegate(new EZInputDelegate(IClevel));
		
	}
	
	void Update () {
	
		// Rebuilt each frame so the label follows moneyC after any handler changes it.
		txt.Text = "" + moneyC;
		
	}
	
	/// <summary>
	/// Acts on a list change only while no panel is open. In that case it sets onoffA, moves the
	/// table for the selected index into view and records that index in exIndex.
	/// </summary>
	void MyDelegate(IUIObject obj) 
	{
   		 if(obj==list)
			{
				// A panel is already open, so the selection is put back on the row whose panel is
				// showing. Because onoffA stays true, the block below is skipped.
				if(onoffA)
				{
					list.SetSelectedItem(exIndex);
				}
			 	if(onoffA == false)
					{
						onoffA = true;
						// Index 3, for example, moves table4 into view and sets exIndex to 3. An
						// index above 8 sets onoffA without showing any table or changing exIndex.
						if(list.SelectedItem.Index==0)
							{
								table1.transform.position = new Vector3(0,1,-7);
								exIndex = 0;
							}
						if(list.SelectedItem.Index==1)
							{
						 		table2.transform.position = new Vector3(0,1,-7);
						 		exIndex = 1;
							}
						if(list.SelectedItem.Index==2)
							{
								table3.transform.position = new Vector3(0,1,-7);	
								exIndex = 2;
							}
						if(list.SelectedItem.Index==3)
							{
								table4.transform.position = new Vector3(0,1,-7);
								exIndex = 3;
							}
						if(list.SelectedItem.Index==4)
							{
								table5.transform.position = new Vector3(0,1,-7);
								exIndex = 4;
							}
						if(list.SelectedItem.Index==5)
							{
								table6.transform.position = new Vector3(0,1,-7);	
								exIndex = 5;
							}
						if(list.SelectedItem.Index==6)
							{
								table7.transform.position = new Vector3(0,1,-7);
								exIndex = 6;
							}
						if(list.SelectedItem.Index==7)
							{
								table8.transform.position = new Vector3(0,1,-7);
								exIndex = 7;
							}
						if(list.SelectedItem.Index==8)
							{
								table9.transform.position = new Vector3(0,1,-7);
								exIndex = 8;
							}
					}
			}
	}
	
	/// <summary>
	/// Opens table10 on press, but only when no panel is open. Inputcheck2 and Inputcheck3 do the
	/// same for table11 and table12.
	/// </summary>
	void Inputcheck1(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			if(onoffA == false)
				{
					onoffA = true;
					table10.transform.position = new Vector3(0,1,-7);			
				}
		}
	}
	
	void Inputcheck2(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			if(onoffA == false)
				{
					onoffA = true;
					table11.transform.position = new Vector3(0,1,-7);			
				}
		}
	}
	
	void Inputcheck3(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			if(onoffA == false)
				{
					onoffA = true;
					table12.transform.position = new Vector3(0,1,-7);			
				}
		}
	}
	
	/// <summary>
	/// Loads the scene at build index 2 on press, with no check of onoffA.
	/// </summary>
	void IClevel(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{

				Application.LoadLevel(2);
		}
	}
	
	/// <summary>
	/// Confirms buying item 1. ICybtn2 to ICybtn9 repeat this logic for weapon2 to weapon9, keys
	/// "w2" to "w9" and tables 2 to 9. onoffA is cleared before the checks, so the list accepts a
	/// new choice afterwards.
	/// </summary>
	void ICybtn1(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			// Ownership is checked first, so an owned item never charges the balance, even when
			// the balance is 500 or more.
			if(weapon1 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon1 != 1)
				{
					// With moneyC at 700, the balance becomes 200. The new balance and the "w1"
					// flag are both written and flushed to storage before the field is set.
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w1", 1);
					PlayerPrefs.Flush();
					weapon1 = 1;
				}
			else if (moneyC < 500 && weapon1 != 1)
				{
					// Reached only when the item is not owned and moneyC is below 500; no balance
					// or flag changes.
					StartCoroutine(warnM2());
				}
				
			// Runs on every branch, so the panel closes whether the purchase succeeded, was
			// refused or the item was already owned.
			table1.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn2(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon2 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon2 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w2", 1);
					PlayerPrefs.Flush();
					weapon2 = 1;
				}
			else if (moneyC < 500 && weapon2 != 1)
				{
					StartCoroutine(warnM2());
				}
			table2.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn3(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon3 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon3 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w3", 1);
					PlayerPrefs.Flush();
					weapon3 = 1;
				}
			else if (moneyC < 500 && weapon3 != 1)
				{
					StartCoroutine(warnM2());
				}
			table3.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn4(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon4 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon4 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w4", 1);
					PlayerPrefs.Flush();
					weapon4 = 1;
				}
			else if (moneyC < 500 && weapon4 != 1)
				{
					StartCoroutine(warnM2());
				}
			table4.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn5(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon5 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon5 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w5", 1);
					PlayerPrefs.Flush();
					weapon5 = 1;
				}
			else if (moneyC < 500 && weapon5 != 1)
				{
					StartCoroutine(warnM2());
				}
			table5.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn6(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon6 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon6 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w6", 1);
					PlayerPrefs.Flush();
					weapon6 = 1;
				}
			else if (moneyC < 500 && weapon6 != 1)
				{
					StartCoroutine(warnM2());
				}
			table6.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn7(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon7 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon7 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w7", 1);
					PlayerPrefs.Flush();
					weapon7 = 1;
				}
			else if (moneyC < 500 && weapon7 != 1)
				{
					StartCoroutine(warnM2());
				}
			table7.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn8(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon8 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon8 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w8", 1);
					PlayerPrefs.Flush();
					weapon8 = 1;
				}
			else if (moneyC < 500 && weapon8 != 1)
				{
					StartCoroutine(warnM2());
				}
			table8.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn9(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
			if(weapon9 == 1)
				{
					StartCoroutine(warnM1());
				}
			else if (moneyC >= 500 && weapon9 != 1)
				{
					moneyC = moneyC - 500;
					PlayerPrefs.SetInt("money", moneyC);
					PlayerPrefs.SetInt("w9", 1);
					PlayerPrefs.Flush();
					weapon9 = 1;
				}
			else if (moneyC < 500 && weapon9 != 1)
				{
					StartCoroutine(warnM2());
				}
			table9.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	/// <summary>
	/// On press, adds 1000 to moneyC, stores it under "money" and reads it straight back into
	/// moneyC before logging it. ICybtn11 and ICybtn12 do the same with 2000 and 3000. There is no
	/// balance or ownership check, so each confirmation adds the amount again.
	/// </summary>
	void ICybtn10(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
  			Debug.Log("paid!!");
  			moneyC = moneyC + 1000;
  			PlayerPrefs.SetInt("money", moneyC);
			moneyC = PlayerPrefs.GetInt("money");
			Debug.Log(moneyC);
			table10.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn11(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
  			Debug.Log("paid!!");
  			moneyC = moneyC + 2000;
  			PlayerPrefs.SetInt("money", moneyC);
			moneyC = PlayerPrefs.GetInt("money");
			Debug.Log(moneyC);
			table11.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	void ICybtn12(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
  			onoffA = false;
  			Debug.Log("paid!!");
  			moneyC = moneyC + 3000;
  			PlayerPrefs.SetInt("money", moneyC);
			moneyC = PlayerPrefs.GetInt("money");
			Debug.Log(moneyC);
			table12.transform.position = new Vector3(0,-500,-7);
		}
	}
	
	/// <summary>
	/// Closes the table1 panel by moving it back to y -500 and clears onoffA, without touching the
	/// balance or any flag. ICbbtn2 to ICbbtn12 do the same for their own tables.
	/// </summary>
	void ICbbtn1(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table1.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn2(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table2.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn3(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table3.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn4(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table4.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn5(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table5.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn6(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table6.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn7(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table7.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn8(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table8.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	void ICbbtn9(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table9.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn10(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table10.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn11(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table11.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	void ICbbtn12(ref POINTER_INFO ptr)
	{
    	 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			table12.transform.position = new Vector3(0,-500,-7);
			onoffA = false;
		}
	}
	
	/// <summary>
	/// Shows warning1 at (0,1,-7) for one second of scaled game time, then moves it back to y -500.
	/// If it is started again within that second, two coroutines run, and the first to finish moves
	/// the panel away early.
	/// </summary>
	IEnumerator warnM1()
	{
			warning1.transform.position = new Vector3(0,1,-7);	
			yield return new WaitForSeconds(1.0f);
			warning1.transform.position = new Vector3(0,-500,-7);			
	}
	
	/// <summary>
	/// Works like warnM1 but for warning2, which is shown when the balance is below 500.
	/// </summary>
	IEnumerator warnM2()
	{
			warning2.transform.position = new Vector3(0,1,-7);	
			yield return new WaitForSeconds(1.0f);
			warning2.transform.position = new Vector3(0,-500,-7);			
	}
	
	
}
