/*
 * Runs a timed gold bonus in the online shop. The last claim time is kept in PlayerPrefs as a
 * DateTime.ToBinary string. A click pays 100 gold once at least intervalTime hours have passed
 * since that time. While the shop is open, Update shows either a ready message or a countdown.
 * After a claim, GetPhoneNowDate reloads the stored time, so the countdown restarts from it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus : MonoBehaviour
{
	[SerializeField] private Asset A;

	[SerializeField] private OnlineShop OS;

	[SerializeField] private URL U;

	[SerializeField] private DateTime phoneNowTime;

	[SerializeField] private DateTime phoneLastTime;

	[SerializeField] private TimeSpan phoneRemainTime;

	[SerializeField] private GameObject onlineShop;

	[SerializeField] private Text remainTimeText;

	[SerializeField] private int intervalTime;

	// Use this for initialization
	void Start()
	{
		A = GetComponent<Asset>();

		OS = GetComponent<OnlineShop>();

		U = GetComponent<URL>();

		// This is a number of hours, because the code below uses it with AddHours.
		intervalTime = 2;

		onlineShop = GameObject.Find("Canvas").transform.Find("OnlineShop").gameObject;

		remainTimeText = GameObject.Find("Canvas").transform.Find("OnlineShop/LINE_Stamp/RemainTimeText").GetComponent<Text>();

		GetPhoneNowDate();
	}

	// Update is called once per frame
	void Update()
	{
		Write_Unlock_LINE_Stamp_Time_Bonus();
	}

	public void GetPhoneNowDate()
	{
		if (PlayerPrefs.GetString(Player.Date.PHONE_LAST_TIME.ToString()) == string.Empty)
		{
			// When Start makes this call, phoneNowTime has not been set yet and still holds
			// DateTime's default value. A first run therefore stores that minimum time, and the
			// bonus is due at once.
			PlayerPrefs.SetString(Player.Date.PHONE_LAST_TIME.ToString(), phoneNowTime.ToBinary().ToString());
		}

		phoneNowTime = DateTime.Now;
		phoneLastTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(Player.Date.PHONE_LAST_TIME.ToString())));
	}

	public void LINE_Stamp_Time_Bonus()
	{
		// U is called on every click, whether or not the bonus is due.
		U.LINE_STORE_Stamp();

		phoneNowTime = DateTime.Now;

		Debug.Log(phoneNowTime);

		if (PlayerPrefs.GetString(Player.Date.PHONE_LAST_TIME.ToString()) == string.Empty)
		{
			PlayerPrefs.SetString(Player.Date.PHONE_LAST_TIME.ToString(), phoneNowTime.ToBinary().ToString());
		}

		phoneLastTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(Player.Date.PHONE_LAST_TIME.ToString())));

		Debug.Log(phoneLastTime);
		Debug.Log(DateTime.Compare(phoneNowTime, phoneLastTime.AddHours(intervalTime)));

		// The bonus is due once now is at or past the last claim plus intervalTime hours, so a
		// claim at 10:00 pays again from 12:00 on.
		if (DateTime.Compare(phoneNowTime, phoneLastTime.AddHours(intervalTime)) >= 0)
		{
			A.Gold += 100;

			Debug.Log("get");
			PlayerPrefs.SetInt(Player.PlayerStatus.GOLD.ToString(), A.Gold);

			Open_Reward_LINE_Stamp_Time_Bonus();

			// The new claim time is stored only after the gold is saved, and GetPhoneNowDate below
			// then reloads it into phoneLastTime.
			PlayerPrefs.SetString(Player.Date.PHONE_LAST_TIME.ToString(), DateTime.Now.ToBinary().ToString());
		}
		else if (DateTime.Compare(phoneNowTime, phoneLastTime.AddHours(intervalTime)) < 0)
		{
			Debug.Log("not");
		}

		GetPhoneNowDate();
	}

	public void Write_Unlock_LINE_Stamp_Time_Bonus()
	{
		if (OS.OnOnlineShop)
		{
			phoneNowTime = DateTime.Now;

			// This uses the phoneLastTime cached by the last GetPhoneNowDate call. With the last
			// claim at 10:00 and the time now 11:30, it shows "0 : 30 : 0", without zero padding.
			phoneRemainTime = phoneLastTime.AddHours(intervalTime).Subtract(phoneNowTime);

			if (DateTime.Compare(phoneNowTime, phoneLastTime.AddHours(intervalTime)) >= 0)
			{
				remainTimeText.text = "クリックして\n100 Goldゲットできます";
			}
			else if (DateTime.Compare(phoneNowTime, phoneLastTime.AddHours(intervalTime)) < 0)
			{
				remainTimeText.text = "クリックボーナスまで\n" + phoneRemainTime.Hours + " : " + phoneRemainTime.Minutes + " : " + phoneRemainTime.Seconds;
			}
		}
	}

	public void Open_Reward_LINE_Stamp_Time_Bonus()
	{
		GameObject.Find("Canvas").transform.Find("OnlineShop/Reward").gameObject.SetActive(true);
	}

	public void Close_Reward_LINE_Stamp_Time_Bonus()
	{
		GameObject.Find("Canvas").transform.Find("OnlineShop/Reward").gameObject.SetActive(false);
	}

	public DateTime PhoneNowTime
	{
		get
		{
			return phoneNowTime;
		}
	}

	public DateTime PhoneLastTime
	{
		get
		{
			return phoneLastTime;
		}
	}

	public TimeSpan PhoneRemainTime
	{
		get
		{
			return phoneRemainTime;
		}
	}
}
