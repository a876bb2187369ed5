/*
 * Handles giving up the current monster for gold. SellCheck prices it from its six stats and rank,
 * then starts a coroutine that announces the price, opens the Sell panel and waits for that panel
 * to close; if Sell ran meanwhile, gold has been added and saved, and the coroutine fades out,
 * hides the model and marks the slot empty in memory and PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SellMonster : MonoBehaviour
{
	public enum Character
	{
		FIA,
		KAREN,
	}

	public enum FIA_Face
	{
		NATURAL,
		SMILE,
		WELL,
		SAD,
		ANGRY,
		LOOK,
		LOOK_WELL
	}

	#region field

	private MyMonster 		MM;
	private Message   		M;
	private Asset    		A;
	private FarmSetMonster  FSM;
	private SceneTransition ST;

	[SerializeField]
	private int  sellPrice;

	[SerializeField]
	private bool onSellPrice;

	[SerializeField]
	private bool onSell;

	private int sellMonsterRank = 1;

	#endregion

	#region method

	void Start()
	{
		MM  = GetComponent<MyMonster>();
		M   = GetComponent<Message>();
		A   = GetComponent<Asset>();
		FSM = GetComponent<FarmSetMonster>();
		ST  = GetComponent<SceneTransition>();
	}

	void Update()
	{
		
	}

	/// <summary>
	/// Maps rank letters E to S onto 1 to 6; any other rank gives 1 without updating
	/// sellMonsterRank.
	/// </summary>
	public int GetRank()
	{
		switch (MM.Rank)
		{
			case "E":
				sellMonsterRank = 1;
				return sellMonsterRank;
			case "D":
				sellMonsterRank = 2;
				return sellMonsterRank;
			case "C":
				sellMonsterRank = 3;
				return sellMonsterRank;
			case "B":
				sellMonsterRank = 4;
				return sellMonsterRank;
			case "A":
				sellMonsterRank = 5;
				return sellMonsterRank;
			case "S":
				sellMonsterRank = 6;
				return sellMonsterRank;
			default:
				return 1;
		}
	}

	public bool EndMessage()
	{
		return M.GetIsEndMessage();
	}

	public void SellCheck()
	{
		if(MM.MonsterName == "NONE" || MM.MonsterName == string.Empty)
		{
			M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, "引き渡すモンスターがいないよ");
		}
		else
		{
			MM.GetStatus();
			// Integer division drops remainders: stats summing to 3000 average 500, become 5, and
			// at rank C give 5 × 100 × 3 = 1500; an average under 100 yields 0.
			sellPrice = ((MM.Life + MM.Power + MM.Wisdom + MM.Hit + MM.Avoidance + MM.Robustness) / 6 / 100); 
			sellPrice = sellPrice * 100 * GetRank();
			Debug.Log(sellPrice);

			// Prices of 200 or less become 0, so an average of 250 at rank E, priced 200, is
			// offered for nothing.
			if(sellPrice <= 200)
			{
				sellPrice = 0;
			}

			StartCoroutine("SellCheckIE");
		}
	}

	public IEnumerator SellCheckIE()
	{
		if(sellPrice == 0)
		{
			M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "には値段が付かないみたいだけど、\n引き取ってもらう？");

			yield return new WaitUntil(() => EndMessage());
			yield return null;
		}
		else
		{
			M.Talk(Character.FIA.ToString(), (int)FIA_Face.NATURAL, MM.Nickname + "の取引価格は・・・\n" + sellPrice + "Goldみたいだけど、引き取ってもらう？");

			yield return new WaitUntil(() => EndMessage());
			yield return null;
		}

		OpenSellPanel();

		// Resumes only after CloseSellPanel clears onSellPrice; onSell then tells whether Sell was
		// called before that.
		yield return new WaitUntil(() => !onSellPrice);
		yield return null;

		if(onSell)
		{
			CloseSellPanel();

			M.Talk(Character.FIA.ToString(), (int)FIA_Face.SAD, MM.Nickname + "・・・元気でね・・・");

			yield return new WaitUntil(() => EndMessage());
			yield return null;

			ST.OnFadeOut2();

			yield return new WaitUntil(() => ST.GetAlpha() > 1f);
			yield return null;

			// Must run while MonsterName still holds the model's name, since the child is found by
			// it.
			DeActiveMonster();

			ST.OnFadeIn();

			yield return new WaitUntil(() => ST.GetAlpha() <= 0f);

			MM.MonsterName = "NONE";
			PlayerPrefs.SetString(MyMonster.MonsterStatus.MONSTER_NAME.ToString(), MM.MonsterName);
			MM.Nickname = "NONE";
			PlayerPrefs.SetString(MyMonster.MonsterStatus.NICKNAME.ToString(), MM.Nickname);

			onSell = false;
		}		
	}

	public void OpenSellPanel()
	{
		onSellPrice = true;
		GameObject.Find("Canvas").transform.Find("Sell").gameObject.SetActive(true);
	}

	public void CloseSellPanel()
	{
		onSellPrice = false;
		GameObject.Find("Canvas").transform.Find("Sell").gameObject.SetActive(false);
	}

	public void Sell()
	{
		onSell = true;
		// Gold is added even when the price is 0.
		A.Gold += sellPrice;
		Debug.Log(A.Gold);
		PlayerPrefs.SetInt(Player.PlayerStatus.GOLD.ToString(), A.Gold);
	}

	public void DeActiveMonster()
	{
		GameObject.Find("Monster").transform.Find(MM.MonsterName).gameObject.SetActive(false);
	}
	#endregion
}
