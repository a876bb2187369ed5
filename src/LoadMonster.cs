/*
 * Moves a saved monster from one of ten PlayerPrefs save slots into the active-monster keys, and
 * drives the load panel that lists the slots and previews one. Clicking a slot button passes it to
 * WriteMonserStatus, which takes the slot index from the button's name (Load0 to Load9) and fills
 * the status preview. LoadMonserStatus then copies every stat of that slot into the active keys,
 * passes control to MyMonster and WorkshopSetMonster, resets the slot and closes the panel. The
 * slot index chosen by the click is shared state, so a slot must be chosen before LoadMonserStatus
 * runs. OpenLoad refuses to open while a monster is already active.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

public class LoadMonster:UnityEngine.MonoBehaviour
{
	 /// <summary>
	 /// Start replaces these Inspector references with GetComponent results, so MyMonster, Message,
	 /// SaveMonster and WorkshopSetMonster must sit on this same GameObject.
	 /// </summary>
	 [UnityEngine.SerializeField] private MyMonster MM;
 	 [UnityEngine.SerializeField] private Message M;
 	 [UnityEngine.SerializeField] private SaveMonster SM;
 	 [UnityEngine.SerializeField] private WorkshopSetMonster WSM;
 	 /// <summary>
 	 /// Slot index in use, 0 to 9 when set from a button name; it is the last part of every slot
 	 /// key, e.g. SAVE_LIFE for slot 3 becomes "SAVE_LIFE3".
 	 /// </summary>
 	 [UnityEngine.SerializeField] private int slotNumber;
 	 [UnityEngine.SerializeField] private int life;
 	 [UnityEngine.SerializeField] private int power;
 	 [UnityEngine.SerializeField] private int wisdom;
 	 [UnityEngine.SerializeField] private int hit;
 	 [UnityEngine.SerializeField] private int avoidance;
 	 [UnityEngine.SerializeField] private int robustness;
 	 [UnityEngine.SerializeField] private int age;
 	 [UnityEngine.SerializeField] private int trueAge;
 	 [UnityEngine.SerializeField] private float moveSpeed;
 	 [UnityEngine.SerializeField] private float APSpeed;
 	 [UnityEngine.SerializeField] private int lifespan;
 	 [UnityEngine.SerializeField] private int fatigue;
 	 [UnityEngine.SerializeField] private int stress;
 	 [UnityEngine.SerializeField] private string checkRetire;
 	 /// <summary>
 	 /// Last button passed in; its name gives the slot index.
 	 /// </summary>
 	 [UnityEngine.SerializeField] private UnityEngine.GameObject slotNumberObject;
 	 [UnityEngine.SerializeField] private System.Collections.Generic.List<int> lifeList= new System.Collections.Generic.List<int>();
 	
	
 	/// <summary>
 	/// Reads the four components from this GameObject, overriding whatever the Inspector held.
 	/// </summary>
 	private void Start ()
 	{
 		MM= GetComponent<MyMonster>();
		WSM= GetComponent<WorkshopSetMonster>();
		M= GetComponent<Message>();
		SM= GetComponent<SaveMonster>();
 	}	
 	private void Update ()
 	{
 	}
 	
 	/// <summary>
 	/// Runs after a slot has been chosen. Each line reads a key named after a SaveMonster.Save
 	/// member plus the slot number and writes the value under the matching MyMonster.MonsterStatus
 	/// key. PlayerPrefs gives "" or 0 for a key that does not exist, so a slot that was never
 	/// written loads empty values without an error.
 	/// </summary>
 	public void LoadMonserStatus()
 	{
		//読込ポケモンの状態を可読化する
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_MONSTER_NAME.ToString()+slotNumber.ToString()));
		 // Name, nickname and rank are strings; the lines after them carry integer stats, age and
		 // condition.
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_NICKNAME.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.RANK.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_RANK.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_LIFE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_POWER.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_WISDOM.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_HIT.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AVOIDANCE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_ROBUSTNESS.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AGE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.TRUE_AGE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_TRUE_AGE.ToString()+slotNumber.ToString()));
   		 // Age is stored both as a single value and as a year/month pair; all of them are copied.
   		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_YEAR.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AGE_YEAR.ToString()+slotNumber.ToString()));
 		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_MONTH.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AGE_MONTH.ToString()+slotNumber.ToString()));
 		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFESPAN.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_LIFESPAN.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.FATIGUE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_FATIGUE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.STRESS.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_STRESS.ToString()+slotNumber.ToString()));

  		 // Per-stat aptitude values, also integers.
  		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.LIFE_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_LIFE_GC_APTITUDE.ToString()+slotNumber.ToString()));
 		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.POWER_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_POWER_GC_APTITUDE.ToString()+slotNumber.ToString()));
 		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.WISDOM_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_WISDOM_GC_APTITUDE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.HIT_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_HIT_GC_APTITUDE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.AVOIDANCE_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AVOIDANCE_GC_APTITUDE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.ROBUSTNESS_GC_APTITUDE.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_ROBUSTNESS_GC_APTITUDE.ToString()+slotNumber.ToString()));

  		 // The four skill slots are strings, which hold "NONE" after a reset.
  		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.SHORT_SKILL.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_SHORT_SKILL.ToString()+slotNumber.ToString()));
  		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.MIDDLE_SKILL.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_MIDDLE_SKILL.ToString()+slotNumber.ToString()));
  		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.LONG_SKILL.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_LONG_SKILL.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.OUT_SKILL.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_OUT_SKILL.ToString()+slotNumber.ToString()));
		
 		 // Speeds are read and written as floats; using GetInt or GetFloat on the wrong type would
 		 // return the default rather than the saved value.
 		 UnityEngine.PlayerPrefs.SetFloat(MyMonster.MonsterStatus.AP_SPEED.ToString(),UnityEngine.PlayerPrefs.GetFloat(SaveMonster.Save.SAVE_AP_SPEED.ToString()+slotNumber.ToString()));
 		 UnityEngine.PlayerPrefs.SetFloat(MyMonster.MonsterStatus.MOVE_SPEED.ToString(),UnityEngine.PlayerPrefs.GetFloat(SaveMonster.Save.SAVE_MOVE_SPEED.ToString()+slotNumber.ToString()));
		 // The retire and revival flags are kept as the strings "true"/"false", not as bools.
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_RETIRE.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_CHECK_RETIRE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.CHECK_REVIVAL.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_CHECK_REVIVAL.ToString()+slotNumber.ToString()));
		 
		 // Preference entries are strings as well, "NONE" once reset.
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.NONE_PREFERENCE.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_NONE_PREFERENCE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.EUR_PREFERENCE.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_EUR_PREFERENCE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.JPY_PREFERENCE.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_JPY_PREFERENCE.ToString()+slotNumber.ToString()));
		 UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.USD_PREFERENCE.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_USD_PREFERENCE.ToString()+slotNumber.ToString()));
 		
		// Twelve learned-skill entries; the index goes between the name and the slot number, e.g.
		// skill 11 of slot 2 is "SAVE_PLAYER_SKILL112". Because the slot is one digit, the last
		// character always picks the slot.
		for(int i = 0; i < 12; i++)
		{
			UnityEngine.PlayerPrefs.SetString(MyMonster.MonsterStatus.PLAYER_SKILL.ToString()+i.ToString(),UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_PLAYER_SKILL.ToString()+i.ToString()+slotNumber.ToString()));
 		 	UnityEngine.PlayerPrefs.SetInt(MyMonster.MonsterStatus.PLAYER_SKILL_USE_NUMBER.ToString()+i.ToString(),UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_PLAYER_SKILL_USE_NUMBER.ToString()+i.ToString()+slotNumber.ToString()));
		} 		
		
		//ワークショップのステータスを読込ポケモンにする
		MM.GetStatus();
		//プレファブのステータスを読込ポケモンにする
		WSM.LoadMonster();
		//読込ポケモンのステータスをロードしたらリセットする
		SM.DeleteMonserStatus(slotNumber);
		//今あるポケモンのステータスを消す
		DeleteMonserStatus();
		
 		// All active keys are written before the two calls above, the slot is reset after them,
 		// and then the panel is hidden.
 		CloseLoad();
 	}
	
 	/// <summary>
 	/// Sets slotNumber to N when the object is named "LoadN" with N from 0 to 9. Any other name
 	/// matches nothing, and slotNumber keeps its previous value.
 	/// </summary>
 	public void CheckSlotNumber(UnityEngine.GameObject obj)
 	{
		// A null argument leaves the previously stored object in place, so its name is checked
		// again.
		GetSlotNumberObject(obj);
		string slotNumberCheck = slotNumberObject.name;
		// The loop tests every value from 0 to 9 and does not stop early; at most one value can
		// match.
		for(int cnt = 0; cnt < 10; cnt++)
		{
			if(slotNumberCheck == "Load"+cnt.ToString())
			{
				slotNumber = cnt;
			}
		}
 	}
	
 	/// <summary>
 	/// Stores the object only when it is not null, so a null call never clears the last choice.
 	/// </summary>
 	public void GetSlotNumberObject(UnityEngine.GameObject obj)
 	{
		if(obj != null)
		{
			slotNumberObject = obj;
		}
 	}
 	
    //モンスターのステータスを書き込む
 	public void WriteMonserStatus(UnityEngine.GameObject obj)
 	{
		//慣習的にbuttonObjから選択するボタンの番号をslotNumberObjectに入れる
 		CheckSlotNumber(obj);
 		// The status panel is shown before its fields are filled; Transform.Find looks up each
 		// child by its path under Canvas.
 		OpenStatus();
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Name/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_MONSTER_NAME.ToString()+slotNumber.ToString());
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Rank/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_NICKNAME.ToString()+slotNumber.ToString());
 		// This line writes to the same Rank text as the one above it, so the rank string is what
 		// stays visible.
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Rank/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_RANK.ToString()+slotNumber.ToString());
		// Shows age from the year and month keys, e.g. year 2 and month 5 give "2歳5ヶ月".
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Age/Text").GetComponent<UnityEngine.UI.Text>().text = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AGE_YEAR.ToString()+slotNumber.ToString()).ToString()+"歳"+UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AGE_MONTH.ToString()+slotNumber.ToString()).ToString()+"ヶ月";
		// The bars take the raw integer stats; a Slider clamps its value to its own min/max, so a
		// stat beyond that range shows as a full bar.
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Life").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_LIFE.ToString()+slotNumber.ToString());
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Power").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_POWER.ToString()+slotNumber.ToString());
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Wisdom").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_WISDOM.ToString()+slotNumber.ToString());
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Hit").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_HIT.ToString()+slotNumber.ToString());
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Avoidance").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AVOIDANCE.ToString()+slotNumber.ToString());
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Robustness").GetComponent<UnityEngine.UI.Slider>().value = UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_ROBUSTNESS.ToString()+slotNumber.ToString());
		
		
		// The numeric labels show the exact values, which the bars cannot show once clamped.
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Life/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_LIFE.ToString()+slotNumber.ToString()).ToString();
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Power/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_POWER.ToString()+slotNumber.ToString()).ToString();
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Wisdom/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_WISDOM.ToString()+slotNumber.ToString()).ToString();
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Hit/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_HIT.ToString()+slotNumber.ToString()).ToString();
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Avoidance/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_AVOIDANCE.ToString()+slotNumber.ToString()).ToString();
		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status/Player/Robustness/Text").GetComponent<UnityEngine.UI.Text>().text= UnityEngine.PlayerPrefs.GetInt(SaveMonster.Save.SAVE_ROBUSTNESS.ToString()+slotNumber.ToString()).ToString();
 	}
	
 	/// <summary>
 	/// Goes over all ten slots, enables a slot button only when it has a name and a nickname, and
 	/// writes the nickname on the button.
 	/// </summary>
 	public void WriteMonserName()
 	{
 		for(int loop = 0; loop < 10; loop++)
 		{
 			// A slot that was never saved returns "", and a reset slot holds "NONE", so both count
 			// as empty below.
 			string checkName = UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_MONSTER_NAME.ToString()+loop.ToString());
 			string checkNickName = UnityEngine.PlayerPrefs.GetString(SaveMonster.Save.SAVE_NICKNAME.ToString()+loop.ToString());
 			// Either condition disables the button, so an empty or reset slot cannot be picked.
 			if(checkNickName == string.Empty || checkName == "NONE" || checkName == string.Empty)
 			{
 				UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Load/Load"+loop.ToString()).GetComponent<UnityEngine.UI.Button>().interactable =false;
 			}
 			else
 			{
 				UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Load/Load"+loop.ToString()).GetComponent<UnityEngine.UI.Button>().interactable =true;
 			}
 			// Same test as above; empty slots get the label "NONE" rather than a blank button.
 			if(checkNickName == string.Empty || checkName == "NONE"|| checkName == string.Empty)
 			{
 				checkNickName = "NONE";
 			}
 			UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Load/Load"+loop.ToString()+"/Text").GetComponent<UnityEngine.UI.Text>().text= checkNickName;
 		}
 	}
 	
 	/// <summary>
 	/// Resets the slot in slotNumber: names, skills and preferences become "NONE", rank becomes "",
 	/// numbers and speeds 0, and the flags "false". After this WriteMonserName treats the slot as
 	/// empty because its name is "NONE".
 	/// </summary>
 	public void DeleteMonserStatus()
 	{
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_MONSTER_NAME.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_NICKNAME.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_RANK.ToString()+slotNumber.ToString(),string.Empty);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_LIFE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_POWER.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_WISDOM.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_HIT.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_AVOIDANCE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_ROBUSTNESS.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_AGE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_TRUE_AGE.ToString()+slotNumber.ToString(),0);
		UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_AGE_YEAR.ToString()+slotNumber.ToString(),0);
 		UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_AGE_MONTH.ToString()+slotNumber.ToString(),0);
 		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_LIFESPAN.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_FATIGUE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_STRESS.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_LIFE_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
 		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_POWER_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
 		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_WISDOM_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_HIT_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_AVOIDANCE_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_ROBUSTNESS_GC_APTITUDE.ToString()+slotNumber.ToString(),0);
  		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_SHORT_SKILL.ToString()+slotNumber.ToString(),"NONE");
  		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_MIDDLE_SKILL.ToString()+slotNumber.ToString(),"NONE");
  		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_LONG_SKILL.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_OUT_SKILL.ToString()+slotNumber.ToString(),"NONE");
 		 UnityEngine.PlayerPrefs.SetFloat(SaveMonster.Save.SAVE_AP_SPEED.ToString()+slotNumber.ToString(),0);
 		 UnityEngine.PlayerPrefs.SetFloat(SaveMonster.Save.SAVE_MOVE_SPEED.ToString()+slotNumber.ToString(),0);
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_CHECK_RETIRE.ToString()+slotNumber.ToString(),"false");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_CHECK_REVIVAL.ToString()+slotNumber.ToString(),"false");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_NONE_PREFERENCE.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_EUR_PREFERENCE.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_JPY_PREFERENCE.ToString()+slotNumber.ToString(),"NONE");
		 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_USD_PREFERENCE.ToString()+slotNumber.ToString(),"NONE");

		// Resets all twelve learned-skill entries with the same key layout used when loading.
		for(int i = 0; i < 12; i++)
		{
			 UnityEngine.PlayerPrefs.SetString(SaveMonster.Save.SAVE_PLAYER_SKILL.ToString()+i.ToString()+slotNumber.ToString(),"NONE");
			 UnityEngine.PlayerPrefs.SetInt(SaveMonster.Save.SAVE_PLAYER_SKILL_USE_NUMBER.ToString()+i.ToString()+slotNumber.ToString(),0);
		}
 	}
	
	//ステータスパネルを開く
 	public void OpenStatus()
 	{
 		// Only makes the preview visible; WriteMonserStatus fills it.
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status").gameObject.SetActive(true);
 	}
	//ロードパネルを開く
 	public void OpenLoad()
 	{
 		// The load panel opens only when the active monster's name is "NONE"; otherwise the
 		// character speaks a line asking the player to save before loading.
 		if(MM.MonsterName == "NONE")
 		{
 			WriteMonserName();
 			// The preview is hidden on opening, so the status of an earlier slot is not shown
 			// before a new slot is chosen.
 			UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status").gameObject.SetActive(false);
 			UnityEngine.GameObject.Find("Canvas").transform.Find("Load").gameObject.SetActive(true);
 		}
 		else if(MM.MonsterName != "NONE")
 		{
 			// The face is passed as the enum's position, here 2 for WELL.
 			M.Talk(Character.FIA.ToString(),(int)FIA_Face.WELL,"すでにモンスターを持ってるよ。\nSaveしてからLoadしてね。");
 		}
 	}
	//ロードパネルを閉じる
 	public void CloseLoad()
 	{
 		// Hides the preview first and then the whole Load object, so the preview starts hidden the
 		// next time the panel opens.
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load/LoadPanel/Status").gameObject.SetActive(false);
 		UnityEngine.GameObject.Find("Canvas").transform.Find("Load").gameObject.SetActive(false);
 	}
 	
 	/// <summary>
 	/// Names passed to Message.Talk as strings through ToString.
 	/// </summary>
 	public enum Character
 	{
 		FIA,
 		KAREN
 	}
 	
 	/// <summary>
 	/// Talk takes the face as an int, so the order of these members sets the values sent: NATURAL
 	/// 0, SMILE 1, WELL 2, SAD 3, ANGRY 4.
 	/// </summary>
 	public enum FIA_Face
 	{
 		NATURAL,
 		SMILE,
 		WELL,
 		SAD,
 		ANGRY
 	}
 	
 	/// <summary>
 	/// This order differs from FIA_Face because SMILE2 is inserted: WELL is 3 here but 2 for FIA,
 	/// so a face must be cast from the enum of the character that is speaking.
 	/// </summary>
 	public enum KAREN_Face
 	{
 		NATURAL,
 		SMILE,
 		SMILE2,
 		WELL,
 		SAD,
 		ANGRY
 	}
}
