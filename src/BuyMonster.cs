/*
 * Runs the shop flow for getting a new monster: the Buy panel opens only while no monster is held,
 * a monster button loads that monster's stats into the Status view, and buying plays a scripted
 * sequence. The purchase coroutine chains lines from Message, fades from SceneTransition and the
 * name form of EntranceInputForm, polling a flag or alpha value before each next step. The clicked
 * button's name is kept so the buy step knows which monster data component to call, and the chosen
 * nickname is saved to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyMonster : MonoBehaviour
{
    /// <summary>
    /// The names are passed as strings to Message.Talk, which switches on "FIA" and "KAREN", so
    /// renaming a member breaks the portrait lookup.
    /// </summary>
    public enum Character
	{
		FIA,
		KAREN,
	}

	/// <summary>
	/// Cast to int and used by Message as an index into the FIA sprite array, so the order must
	/// match Message.FIA_Face.
	/// </summary>
	public enum FIA_Face
	{
		NATURAL,
		SMILE,
		WELL,
		SAD,
		ANGRY,
		LOOK
	}

	/// <summary>
	/// Member names serve as PlayerPrefs keys through ToString, as in ClearMyMonsterStatus.
	/// </summary>
	public enum MonsterStatus
	{
		MONSTER_NAME,
		NICKNAME,
		RANK,
		LIFE,
		POWER,
		WISDOM,
		HIT,
		AVOIDANCE,
		ROBUSTNESS,
		AGE,
		TRUE_AGE,
		YEAR,
		MONTH,
		MOVE_SPEED,
		AP_SPEED,
		LIFESPAN,
		FATIGUE,
		STRESS,
		LIFE_GC_APTITUDE,
		POWER_GC_APTITUDE,
		WISDOM_GC_APTITUDE,
		HIT_GC_APTITUDE,
		AVOIDANCE_GC_APTITUDE,
		ROBUSTNESS_GC_APTITUDE,
	}

	#region field

	[SerializeField]
	private MyMonster MM;

	[SerializeField]
	private Message M;

	[SerializeField]
	private EntranceInputForm EIF;

	[SerializeField]
	private SceneTransition ST;

	[SerializeField]
	private Bitcoin B;

	[SerializeField]
	private Ripple R;

	/// <summary>
	/// Name of the last monster button clicked; set in GetMonsterStatusForWrite and read by
	/// SetMonsterStatus during a purchase.
	/// </summary>
	[SerializeField]
	private string monsterButtonName;

	#endregion

	#region method

	void Start()
	{
		MM  = GetComponent<MyMonster>();
		M   = GetComponent<Message>();
		EIF = GetComponent<EntranceInputForm>();
		ST  = GetComponent<SceneTransition>();
		// GameObject.Find returns null when no active object named MonsterData exists, so these
		// lines throw if the scene lacks it at Start.
		B   = GameObject.Find("MonsterData").gameObject.GetComponent<Bitcoin>();
		R   = GameObject.Find("MonsterData").gameObject.GetComponent<Ripple>();
	}

	void Update()
	{
		
	}

	public bool EndMessage()
	{
		return M.GetIsEndMessage();
	}

	public void OpenBuyPanel()
	{
		// An empty name and the NONE marker written by ClearMyMonsterStatus and the sell flow both
		// count as holding no monster.
		if(MM.MonsterName == string.Empty || MM.MonsterName == "NONE")
		{
			// Transform.Find also reaches inactive children, which is how the hidden Buy panel is
			// found; only the Canvas itself must be active for GameObject.Find.
			GameObject.Find("Canvas").transform.Find("Buy").gameObject.SetActive(true);
		}
		else
		{
			M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "モンスターを連れているときは買えないよ");
		}
	}

	public void CloseBuyPanel()
	{
		// Hiding the Status sub-panel first means the next opening starts without old stats shown.
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.Find("Buy").gameObject.SetActive(false);
	}

	public void SetMonsterStatus()
	{
		// Only the BITCOIN_Button name loads data; any other stored name just shows the Status
		// panel with whatever values it last held.
		switch (monsterButtonName)
		{
			case "BITCOIN_Button":
				B.Status();
				B.SetSkill();
				break;
		}

		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status").gameObject.SetActive(true);
	}

	public void GetMonsterStatusForWrite(GameObject obj)
	{
		// Storing the button name here is what lets Buy later apply the same monster's data.
		monsterButtonName = obj.name;
		switch (monsterButtonName)
		{
			case "BITCOIN_Button":
				B.GetMonsterStatusForWrite();
				break;
		}

		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status").gameObject.SetActive(true);
	}

	public void WriteStatus()
	{
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status").gameObject.SetActive(true);
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Life").GetComponent<Slider>().value        = MM.Life;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Power").GetComponent<Slider>().value       = MM.Power;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Wisdom").GetComponent<Slider>().value      = MM.Wisdom;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Hit").GetComponent<Slider>().value         = MM.Hit;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Avoidance").GetComponent<Slider>().value   = MM.Avoidance;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Robustness").GetComponent<Slider>().value = MM.Robustness;

		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Name/Text").GetComponent<Text>().text 	    = MM.Nickname;
		// Builds the age label from two numbers, e.g. AgeYear 2 and AgeMonth 5 give 2歳5ヶ月.
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Age/Text").GetComponent<Text>().text     	= MM.AgeYear.ToString() + "歳" + MM.AgeMonth.ToString() + "ヶ月";
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Rank/Text").GetComponent<Text>().text     	= MM.Rank;
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Life/Text").GetComponent<Text>().text     	= MM.Life.ToString();
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Power/Text").GetComponent<Text>().text    	= MM.Power.ToString();
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Wisdom/Text").GetComponent<Text>().text   	= MM.Wisdom.ToString();
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Hit/Text").GetComponent<Text>().text      	= MM.Hit.ToString();
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Avoidance/Text").GetComponent<Text>().text   	= MM.Avoidance.ToString();
		GameObject.Find("Canvas").transform.Find("Buy/BuyPanel/Status/Player/Robustness/Text").GetComponent<Text>().text 	= MM.Robustness.ToString();
		
	}
	public void ClearMyMonsterStatus()
	{
		// NONE is the marker OpenBuyPanel and SetMonster test for an empty slot; the key strings
		// match those SellMonster writes through MyMonster.MonsterStatus.
		PlayerPrefs.SetString(MonsterStatus.MONSTER_NAME.ToString(), "NONE");
		PlayerPrefs.SetString(MonsterStatus.NICKNAME.ToString(), "NONE");
	}

	public void SetMonster()
	{
		if(MM.MonsterName != "NONE")
		{
			// The model is the child of the Monster object whose name equals MonsterName, so the
			// stored name must match that child's name exactly.
			GameObject.Find("Monster").transform.Find(MM.MonsterName).gameObject.SetActive(true);
		}
	}

	public void Buy()
	{
		StartCoroutine("BuyIE");
	}

	public IEnumerator BuyIE()
	{
		// Depends on monsterButtonName having been set by GetMonsterStatusForWrite; with no match
		// only the Status panel is shown.
		SetMonsterStatus();

		MM.GetStatus();

		CloseBuyPanel();

		M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあ召喚するね");

		// Each wait on EndMessage follows a Talk call because Talk clears the end flag; without it
		// the flag left by the previous line would pass at once.
		yield return new WaitUntil(() => EndMessage());
		yield return null;

		ST.OnFadeOut2();

		// The fade-out must pass alpha 1 before the model is switched on, so the change happens
		// behind the covered screen.
		yield return new WaitUntil(() => ST.GetAlpha() > 1f);
		yield return null;

		SetMonster();

		ST.OnFadeIn();

		yield return new WaitUntil(() => ST.GetAlpha() <= 0f);

		M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, "このモンスターに名前を付けてあげてね");

		yield return new WaitUntil(() => EndMessage());
		yield return null;

		// The flag is raised before the form opens; the coroutine then waits for it to be cleared
		// before reading EIF.MonsterName.
		EIF.OnMonsterNameInputForm = true;

		EIF.OpenInputForm();

		yield return new WaitUntil(() => !EIF.OnMonsterNameInputForm);
		yield return null;

		M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, EIF.MonsterName + "か・・・\nいい名前だね！");

		// Only the nickname is saved here, under the same key that ClearMyMonsterStatus resets.
		PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(), EIF.MonsterName);

		yield return new WaitUntil(() => EndMessage());
		yield return null;

		M.Talk(Character.FIA.ToString(), (int)FIA_Face.SMILE, "じゃあ頑張って" + EIF.MonsterName + "を育てようね！");

		yield return new WaitUntil(() => EndMessage());
		yield return null;
	}
	#endregion
}
