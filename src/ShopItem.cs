/*
 * Runs an item shop and an item-use list. Per-item selector methods such as Portion or LifeScroll
 * write the shared "current item" fields (moneyItem or goldItem, its enum name, display name and
 * cost), and later steps read those fields. While a check flag is set, Update redraws the purchase
 * panel each frame, recomputing the total and whether the buy button is enabled. Purchase deducts
 * Money or Gold, saves the balance and a "<ITEM>_Number" count in PlayerPrefs, and adds one
 * use-list button per unit bought. UseItem applies the selected item's effect, removes one button
 * and one count, and records today's date; a selector must run before pricing, buying, building
 * buttons or using.
 */
using UnityEngine;
using Kakera;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class ShopItem : MonoBehaviour
{
	/// <summary>
	/// These six references are filled in Start by GetComponent on this same GameObject, so those
	/// components must sit beside this one.
	/// </summary>
	[SerializeField]MyMonster MM;
	[SerializeField]FarmUI FU;
	[SerializeField]Asset A;
	[SerializeField]Message M;
	[SerializeField]Date D;
	[SerializeField]Player P;

	/// <summary>
	/// Unit price of the current selection, written by the selector methods and multiplied by
	/// number into totalCost.
	/// </summary>
	[SerializeField]int cost;
	/// <summary>
	/// Shared quantity with several roles: the price methods reparse it from the input each frame,
	/// UpNumber and DownNumber step it, AddUseList creates this many buttons, and GetItemNumber
	/// overwrites it per item.
	/// </summary>
	[SerializeField]int number = 1;
	/// <summary>
	/// Date string read from PlayerPrefs; CheckItemUsed sets itemUsed when it equals D.Today, and
	/// UseItem refuses while itemUsed is true.
	/// </summary>
	[SerializeField]string itemUsedDate;
	[SerializeField]bool itemUsed;

	[SerializeField]Text shopMoney;
	[SerializeField]Text shopGold;

	[SerializeField]GameObject check;
	/// <summary>
	/// While one of these flags is set, Update keeps the check panel open for that currency.
	/// StartMoneyPrice and StartGoldPrice set them, and PriceClose clears both.
	/// </summary>
	[SerializeField]bool onCheckMoney;
	[SerializeField]bool onCheckGold;
	[SerializeField]Text itemNameText;
	[SerializeField]Text moneyText;
	[SerializeField]Text totalMoneyText;
	[SerializeField]Text goldText;
	[SerializeField]Text totalGoldText;
	[SerializeField]string itemName;
	/// <summary>
	/// Last total computed by MoneyPrice or GoldPrice; Purchase deducts this stored value rather
	/// than recomputing it.
	/// </summary>
	[SerializeField]int totalCost;
	[SerializeField]Text numberText;
	[SerializeField]Button purchaseButton;
	[SerializeField]InputField inputNumber;

	/// <summary>
	/// Saved per-item counts, loaded from PlayerPrefs in GetItemNumber.
	/// </summary>
	[SerializeField]int PORTION_Number;
	[SerializeField]int HERB_Number;
	[SerializeField]int DRUG_Number;
	[SerializeField]int RED_GEM_Number;
	[SerializeField]int BLUE_GEM_Number;
	[SerializeField]int GREEN_GEM_Number;
	[SerializeField]int NONE_Number;
	[SerializeField]int MONEY_Number;
	[SerializeField]int HOURGLASS_Number;
	[SerializeField]int BAG_Number;
	[SerializeField]int CHEST_Number;
	[SerializeField]int LIFE_SCROLL_Number;
	[SerializeField]int POWER_SCROLL_Number;
	[SerializeField]int WISDOM_SCROLL_Number;
	[SerializeField]int HIT_SCROLL_Number;
	[SerializeField]int AVOIDANCE_SCROLL_Number;
	[SerializeField]int ROBUSTNESS_SCROLL_Number;

	/// <summary>
	/// Scroll-view content objects that hold one instantiated button per owned unit, split by
	/// currency.
	/// </summary>
	[SerializeField]GameObject moneyParent;
	[SerializeField]GameObject goldParent;

	/// <summary>
	/// Cache for the delegate returned by MoneyItemMethod and GoldItemMethod.
	/// </summary>
	[SerializeField]UnityAction moneyItemMethod;
	[SerializeField]UnityAction goldItemMethod;

	/// <summary>
	/// The current selection. Each selector sets one side and resets the other to NONE, which is
	/// how UseItem picks its branch. The name strings are the enum names and serve as the Resources
	/// prefab name, the button's GameObject name and the PlayerPrefs key prefix.
	/// </summary>
	[SerializeField]MoneyItem moneyItem;
	[SerializeField]string moneyItemName;
	[SerializeField]GoldItem goldItem;
	[SerializeField]string goldItemName;

	/// <summary>
	/// Passed to M.Talk as the speaker string, with FIA_Face cast to int for the face argument.
	/// </summary>
	public enum Character{
		FIA,
		KAREN,
	}
	public enum FIA_Face{
		NATURAL,
		SMILE,
		WELL,
		SAD,
		ANGRY,
	}
	/// <summary>
	/// Names used as PlayerPrefs keys when UseItem saves a changed monster stat.
	/// </summary>
	enum MonsterStatus{
		MONSTER_NAME,
		NICKNAME,
		LIFE,
		POWER,
		WISDOM,
		HIT,
		AVOIDANCE,
		ROBUSTNESS,
		AGE,
		TRUE_AGE,
		MOVE_SPEED,
		AP_SPEED,
		LIFESPAN,
		FATIGUE,
		STRESS,
	}
	/// <summary>
	/// GetItemNumber matches its loop index against these integer values, so member order must stay
	/// aligned with its switch. The names also have to match prefab names under Resources.
	/// </summary>
	public enum MoneyItem{
		NONE,
		PORTION,
		HERB,
		DRUG,
		RED_GEM,
		BLUE_GEM,
		GREEN_GEM,
	}
	/// <summary>
	/// Same dual role as MoneyItem, for items bought with Gold.
	/// </summary>
	public enum GoldItem{
		NONE,
		MONEY,
		HOURGLASS,
		BAG,
		CHEST,
		LIFE_SCROLL,
		POWER_SCROLL,
		WISDOM_SCROLL,
		HIT_SCROLL,
		AVOIDANCE_SCROLL,
		ROBUSTNESS_SCROLL,
	}
	/// <summary>
	/// References are resolved first because GetItemNumber builds buttons under moneyParent and
	/// goldParent, and CheckItemUsed reads D.Today.
	/// </summary>
	void Start ()
	{
		MM = GetComponent<MyMonster>();
		FU = GetComponent<FarmUI>();
		A = GetComponent<Asset>();
		M = GetComponent<Message>();
		D = GetComponent<Date>();
		P = GetComponent<Player>();

		// Only the root is found with GameObject.Find, which sees active objects only;
		// Transform.Find also reaches inactive children, so hidden panels such as Check can still
		// be looked up.
		check = GameObject.Find("Canvas").transform.Find("Item/Shop/Check").gameObject;

		shopMoney = GameObject.Find("Canvas").transform.Find("Item/Shop/Money/Text").GetComponent<Text>();
		shopGold = GameObject.Find("Canvas").transform.Find("Item/Shop/Gold/Text").GetComponent<Text>();

		itemNameText = check.transform.Find("Text").GetComponent<Text>();
		moneyText = check.transform.Find("MoneyPrice/Text").GetComponent<Text>();
		totalMoneyText = check.transform.Find("MoneyPrice/TotalMoneyPrice/Text").GetComponent<Text>();
		goldText = check.transform.Find("GoldPrice/Text").GetComponent<Text>();
		totalGoldText = check.transform.Find("GoldPrice/TotalGoldPrice/Text").GetComponent<Text>();
		inputNumber = check.transform.Find("InputField").GetComponent<InputField>();
		numberText = check.transform.Find("InputField/Text").GetComponent<Text>();
		purchaseButton = check.transform.Find("Purchase").GetComponent<Button>();


		moneyParent = GameObject.Find("Canvas").transform.Find("Item/Use/MoneyScrollView/Viewport/Contents").gameObject;
		goldParent = GameObject.Find("Canvas").transform.Find("Item/Use/GoldScrollView/Viewport/Contents").gameObject;

		GetItemNumber();
		CheckItemUsed();

	}
	/// <summary>
	/// Both price methods return immediately unless their flag is set, so the per-frame cost when
	/// no check panel is open is mostly the shop label refresh.
	/// </summary>
	void Update()
	{
		MoneyPrice();
		GoldPrice();
		GetMoneyAndGold();//商店
	}

	public void GetMoneyAndGold()
	{
		if(GameObject.Find("Canvas").transform.Find("Item/Shop").gameObject)
		{
			shopMoney.text=A.Money.ToString();
			shopGold.text=A.Gold.ToString();
		}
	}
	/// <summary>
	/// Rebuilds the use lists from saved counts. For each item index the loop calls the matching
	/// selector, loads that item's count into number, then lets AddUseList create that many
	/// buttons. For example, if "HERB_Number" holds 3, index 2 calls Herb(), number becomes 3, and
	/// three HERB buttons are added under moneyParent. An absent key reads as 0 through GetInt's
	/// default, and NONE sets 0, so neither creates buttons.
	/// </summary>
	public void GetItemNumber()
	{
		for(int i = 0; i < Enum.GetValues(typeof(MoneyItem)).Length; i++)
		{
			switch(i)
			{
				case((int)MoneyItem.NONE):	number = 0; break;
				case((int)MoneyItem.PORTION):	Portion();	PORTION_Number = PlayerPrefs.GetInt(MoneyItem.PORTION.ToString() + "_Number");	number = PORTION_Number; break;
				case((int)MoneyItem.HERB):	Herb(); HERB_Number = PlayerPrefs.GetInt(MoneyItem.HERB.ToString() + "_Number");	number = HERB_Number; break;
				case((int)MoneyItem.DRUG):	Drug(); DRUG_Number = PlayerPrefs.GetInt(MoneyItem.DRUG.ToString() + "_Number");  number = DRUG_Number; break;
				case((int)MoneyItem.RED_GEM):	RedGem(); RED_GEM_Number = PlayerPrefs.GetInt(MoneyItem.RED_GEM.ToString() + "_Number");  number = RED_GEM_Number; break;
				case((int)MoneyItem.BLUE_GEM):	BlueGem(); BLUE_GEM_Number = PlayerPrefs.GetInt(MoneyItem.BLUE_GEM.ToString() + "_Number");  number = BLUE_GEM_Number; break;
				case((int)MoneyItem.GREEN_GEM):	GreenGem(); GREEN_GEM_Number = PlayerPrefs.GetInt(MoneyItem.GREEN_GEM.ToString() + "_Number");  number = GREEN_GEM_Number; break;
			}
			// Runs once per index, after the switch, so every item is added to the Money list with
			// the count just loaded.
			AddUseList(Player.PlayerStatus.MONEY.ToString());
		}
		// Same pass over Gold items. Afterwards the selection is left on ROBUSTNESS_SCROLL, and
		// number holds that item's count.
		for(int i = 0; i < Enum.GetValues(typeof(GoldItem)).Length; i++)
		{
			switch(i)
			{
				case((int)GoldItem.NONE):	number = 0; break;
				case((int)GoldItem.MONEY):	Money(); MONEY_Number = PlayerPrefs.GetInt(GoldItem.MONEY.ToString() + "_Number");	number = MONEY_Number; break;
				case((int)GoldItem.HOURGLASS):	HourGlass(); HOURGLASS_Number = PlayerPrefs.GetInt(GoldItem.HOURGLASS.ToString() + "_Number");	number = HOURGLASS_Number; break;
				case((int)GoldItem.BAG):	Bag(); BAG_Number = PlayerPrefs.GetInt(GoldItem.BAG.ToString() + "_Number");  number = BAG_Number; break;
				case((int)GoldItem.CHEST):	Chest(); CHEST_Number = PlayerPrefs.GetInt(GoldItem.CHEST.ToString() + "_Number");  number = CHEST_Number; break;
				case((int)GoldItem.LIFE_SCROLL):	LifeScroll(); LIFE_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.LIFE_SCROLL.ToString() + "_Number");  number = LIFE_SCROLL_Number; break;
				case((int)GoldItem.POWER_SCROLL):	PowerScroll(); POWER_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.POWER_SCROLL.ToString() + "_Number");  number = POWER_SCROLL_Number; break;
				case((int)GoldItem.WISDOM_SCROLL):	WisdomScroll(); WISDOM_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.WISDOM_SCROLL.ToString() + "_Number");  number = WISDOM_SCROLL_Number; break;
				case((int)GoldItem.HIT_SCROLL):	HitScroll(); HIT_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.HIT_SCROLL.ToString() + "_Number");  number = HIT_SCROLL_Number; break;
				case((int)GoldItem.AVOIDANCE_SCROLL):	AvoidanceScroll(); AVOIDANCE_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.AVOIDANCE_SCROLL.ToString() + "_Number");  number = AVOIDANCE_SCROLL_Number; break;
				case((int)GoldItem.ROBUSTNESS_SCROLL):	RobustnessScroll(); ROBUSTNESS_SCROLL_Number = PlayerPrefs.GetInt(GoldItem.ROBUSTNESS_SCROLL.ToString() + "_Number");  number = ROBUSTNESS_SCROLL_Number; break;
			}
			AddUseList(Player.PlayerStatus.GOLD.ToString());
		}
	}

	/// <summary>
	/// Only called from Start here, so itemUsed reflects the stored date at load time plus any
	/// later UseItem.
	/// </summary>
	public void CheckItemUsed()
	{
		itemUsedDate = PlayerPrefs.GetString("itemUsedDate");
		if(itemUsedDate == D.Today)
		{
			itemUsed = true;
		}
		else
		{
			itemUsed = false;
		}
	}
	/// <summary>
	/// Drives the Money check panel every frame while onCheckMoney is set. It shows the name,
	/// balance, unit price and total, then enables Purchase only for 1 to 99 units that the current
	/// Money covers.
	/// </summary>
	public void MoneyPrice()
	{
		if(onCheckMoney)
		{
			check.SetActive(true);
			itemNameText.text = "商品名　" + itemName + "\n所持Money　" + A.Money + "\n単価 　　　　×　　　個数　　　   ＝　　合計金額" ;
			check.transform.Find("MoneyPrice").gameObject.SetActive(true);
			moneyText.text = cost.ToString();

			// If the text doesn't parse, number becomes 0 and the purchase button is disabled, as
			// it is above 99, where UpNumber stops. For example, cost 300 × 3 = 900 total, and
			// buying is allowed only if Money is at least 900.
			int.TryParse(numberText.text, out number);
			totalCost = cost * number;
			totalMoneyText.text = totalCost.ToString();

			if(number <= 0 || number > 99 || A.Money < totalCost)//購入不可能
			{
				purchaseButton.interactable = false;
			}
			else//購入可能
			{
				purchaseButton.interactable = true;
			}
		}
	}
	/// <summary>
	/// Gold counterpart of MoneyPrice. For example, a scroll at cost 50 with 4 entered gives 200,
	/// and buying needs at least 200 Gold.
	/// </summary>
	public void GoldPrice()
	{
		if(onCheckGold)
		{
			check.SetActive(true);
			itemNameText.text = "商品名　" + itemName + "\n所持Gold　" + A.Gold + "\n単価 　　　　×　　　個数　　　   ＝　　合計金額" ;
			check.transform.Find("GoldPrice").gameObject.SetActive(true);
			goldText.text = cost.ToString();

			int.TryParse(numberText.text, out number);
			totalCost = cost * number;
			totalGoldText.text = totalCost.ToString();

			if(number <= 0 || number > 99 || A.Gold < totalCost)//購入不可能
			{
				purchaseButton.interactable = false;
			}
			else//購入可能
			{
				purchaseButton.interactable = true;
			}
		}
	}

	/// <summary>
	/// Clears both flags first, otherwise the next Update would reopen the panel. Both sub-panels
	/// are hidden, so the next open shows only the chosen currency, and the input is emptied so the
	/// next item starts with no quantity.
	/// </summary>
	public void PriceClose()
	{
		onCheckMoney = false;
		onCheckGold = false;
		if(check.transform.Find("MoneyPrice").gameObject)
		{
			check.transform.Find("MoneyPrice").gameObject.SetActive(false);
		}
		if(check.transform.Find("GoldPrice").gameObject)
		{
			check.transform.Find("GoldPrice").gameObject.SetActive(false);
		}
		inputNumber.text = string.Empty;
		check.SetActive(false);
	}
	/// <summary>
	/// Gives keyboard focus to the quantity field.
	/// </summary>
	public void InputNumber()
	{
		inputNumber.ActivateInputField();
	}
	/// <summary>
	/// Steps the quantity up from 0–98 to at most 99, or from any value when the field is empty.
	/// Writing the field lets the next frame's parse pick the value up; for example, 98 becomes 99,
	/// and a further press does nothing.
	/// </summary>
	public void UpNumber()
	{
		if((number >= 0 && number < 99) || inputNumber.text == string.Empty)
		{
			number++;
			inputNumber.text = number.ToString();
		}
	}
	/// <summary>
	/// Steps down while number is 1 to 99, so it stops at 0, which the price methods treat as not
	/// purchasable.
	/// </summary>
	public void DownNumber()
	{
		if(number >= 1 && number <= 99)
		{
			number--;
			inputNumber.text = number.ToString();
		}
	}
	/// <summary>
	/// Uses totalCost and number as last computed by the price method, with the Money branch tested
	/// before Gold. The balance is saved, the same number of buttons is added to the use list, and
	/// the saved count is raised, so list and count grow together. The message and PriceClose run
	/// after the branch.
	/// </summary>
	public void Purchase()
	{
		if(A.Money >= totalCost && onCheckMoney)
		{
			A.Money -= totalCost;
			PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(), A.Money);
			AddUseList(Player.PlayerStatus.MONEY.ToString());
			PlayerPrefs.SetInt(moneyItemName + "_Number", PlayerPrefs.GetInt(moneyItemName + "_Number") + number);
		}
		else if(A.Gold >= totalCost && onCheckGold)
		{
			A.Gold -= totalCost;
			PlayerPrefs.SetInt(Player.PlayerStatus.GOLD.ToString(), A.Gold);
			AddUseList(Player.PlayerStatus.GOLD.ToString());
			PlayerPrefs.SetInt(goldItemName + "_Number", PlayerPrefs.GetInt(goldItemName + "_Number") + number);
		}
		M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL, itemName + "を" + number + "個購入したよ");
		PriceClose();//購入時にCheckを閉じる
	}
	/// <summary>
	/// Creates number copies of the current item's prefab, loaded from
	/// "ShopItem/MoneyItem/&lt;name&gt;" or "ShopItem/GoldItem/&lt;name&gt;". Passing false to
	/// SetParent keeps each prefab's local layout inside the scroll content. Renaming removes the
	/// "(Clone)" suffix so UseItem can find a button by item name. Any other string creates
	/// nothing.
	/// </summary>
	public void AddUseList(string money_or_gold)
	{
		if(money_or_gold == Player.PlayerStatus.MONEY.ToString())
		{
			for(int i = 0; i < number; i++)
			{
				var moneyPrefab = (GameObject)Resources.Load("ShopItem/MoneyItem/" + moneyItemName);
				moneyPrefab = Instantiate(moneyPrefab);
				moneyPrefab.transform.SetParent(moneyParent.transform, false);
				moneyPrefab.name = moneyItemName;

				var moneyButton = moneyPrefab.GetComponent<Button>();
				// The selector delegate is resolved now from the current moneyItem, so each button
				// keeps its own item after the selection changes. It is added before the panel
				// opener, so a click selects the item first and then opens the use check panel.
				moneyButton.GetComponent<Button>().onClick.AddListener(MoneyItemMethod(moneyItem));
				moneyButton.GetComponent<Button>().onClick.AddListener(OpenUseItemCheckPanel);
			}
		}
		else if(money_or_gold == Player.PlayerStatus.GOLD.ToString())
		{
			for(int i = 0; i < number; i++)
			{
				var goldPrefab = (GameObject)Resources.Load("ShopItem/GoldItem/" + goldItemName);
				goldPrefab = Instantiate(goldPrefab);
				goldPrefab.transform.SetParent(goldParent.transform, false);
				goldPrefab.name = goldItemName;

				var goldButton = goldPrefab.GetComponent<Button>();
				// Gold buttons follow the same order: reselect this button's item, then open the
				// panel.
				goldButton.GetComponent<Button>().onClick.AddListener(GoldItemMethod(goldItem));
				goldButton.GetComponent<Button>().onClick.AddListener(OpenUseItemCheckPanel);
			}
		}
		
	}
	/// <summary>
	/// The fade panel and its container are switched on together.
	/// </summary>
	public void OpenShopList()
	{
		GameObject.Find("Canvas").transform.Find("Item/Shop/ShopFadePanel").gameObject.SetActive(true);
		GameObject.Find("Canvas").transform.Find("Item/Shop").gameObject.SetActive(true);
	}
	public void CloseShopList()
	{
		GameObject.Find("Canvas").transform.Find("Item/Shop/ShopFadePanel").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.Find("Item/Shop").gameObject.SetActive(false);
	}
	public void OpenUseList()
	{
		GameObject.Find("Canvas").transform.Find("Item/Use/UseFadePanel").gameObject.SetActive(true);
		GameObject.Find("Canvas").transform.Find("Item/Use").gameObject.SetActive(true);
	}
	public void CloseUseList()
	{
		GameObject.Find("Canvas").transform.Find("Item/Use/UseFadePanel").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.Find("Item/Use").gameObject.SetActive(false);
	}
	/// <summary>
	/// Only sets the flag; the check panel appears on the next Update through MoneyPrice. The
	/// current item must already be selected so the name and cost shown are correct.
	/// </summary>
	public void StartMoneyPrice()
	{
		onCheckMoney = true;
	}
	/// <summary>
	/// Gold counterpart of StartMoneyPrice, shown through GoldPrice.
	/// </summary>
	public void StartGoldPrice()
	{
		onCheckGold = true;
	}
	public void OpenUseItemCheckPanel()//ボタン押してPanel開く
	{
		GameObject UseItemCheck = GameObject.Find("Canvas").transform.Find("Item/Use/Check").gameObject;
		UseItemCheck.SetActive(true);
	}
	public void CloseUseItemCheckPanel()//Panel閉じるボタン
	{
		GameObject UseItemCheck = GameObject.Find("Canvas").transform.Find("Item/Use/Check").gameObject;
		UseItemCheck.SetActive(false);
	}
	/// <summary>
	/// Applies the selected item once, unless itemUsed is already set. MM.GetStatus is called
	/// before the changes and again after them.
	/// </summary>
	public void UseItem()
	{
		MM.GetStatus();
		if(!itemUsed)//アイテムを使った判定がされていなければ
		{
			// moneyItem is tested first. Each selector resets the other side to NONE, so only one
			// branch takes effect.
			if(moneyItem!= MoneyItem.NONE)//money系アイテムの処理
			{
				switch(moneyItem)
				{
					case (MoneyItem.PORTION):
						// Lowered by 30 and held at zero; for example, fatigue 20 gives -10, which
						// is set to 0 before saving.
						MM.Fatigue -= 30;
						if(MM.Fatigue <= 0)
						{
							MM.Fatigue = 0;
						}
						PlayerPrefs.SetInt(MonsterStatus.FATIGUE.ToString(), MM.Fatigue);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"疲れがとれたみたいだね");
						break;
					case (MoneyItem.HERB):
						// Same clamp with 20; for example, stress 15 ends at 0.
						MM.Stress = MM.Stress - 20;
						if(MM.Stress <= 0)
						{
							MM.Stress = 0;
						}
						PlayerPrefs.SetInt(MonsterStatus.STRESS.ToString(), MM.Stress);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ストレスが減ったみたいだね");
						break;
					case (MoneyItem.DRUG):
						// Unity's integer Random.Range excludes its maximum, so rate picks one of
						// six stats (0–5) and drugUp a gain of 1 to 5.
						int rate = UnityEngine.Random.Range(0,6);
						int drugUp = UnityEngine.Random.Range(1,6);
						switch(rate)
						{
							case (0):
								MM.Life += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.LIFE.ToString(), MM.Life);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ライフが" + drugUp + "上がったよ");
								break;
							case (1):
								MM.Power += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.POWER.ToString(), MM.Power);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ちからが" + drugUp + "上がったよ");
								break;
							case (2):
								MM.Wisdom += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.WISDOM.ToString(), MM.Wisdom);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"かしこさが" + drugUp + "上がったよ");
								break;
							case (3):
								MM.Hit += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.HIT.ToString(), MM.Hit);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"命中が" + drugUp + "上がったよ");
								break;
							case (4):
								MM.Avoidance += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.AVOIDANCE.ToString(), MM.Avoidance);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"回避が" + drugUp + "上がったよ");
								break;
							case (5):
								MM.Robustness += drugUp;
								PlayerPrefs.SetInt(MonsterStatus.ROBUSTNESS.ToString(), MM.Robustness);
								M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"丈夫さが" + drugUp + "上がったよ");
								break;
						}
						break;
					case (MoneyItem.RED_GEM):
						// Each gem item adds 10 to its colour's total and saves it under that
						// colour's key.
						A.RedGem += 10;
						PlayerPrefs.SetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString(),A.RedGem);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ジェムが10増えたよ");
						break;
					case (MoneyItem.BLUE_GEM):
						A.BlueGem += 10;
						PlayerPrefs.SetInt(Player.PlayerStatus.BLUE_GEM_NUMBER.ToString(),A.BlueGem);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ジェムが10増えたよ");
						break;
					case (MoneyItem.GREEN_GEM):
						A.GreenGem += 10;
						PlayerPrefs.SetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString(),A.GreenGem);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ジェムが10増えたよ");
						break;
				}
				// Find returns one child with this name, so one button is destroyed per use;
				// Destroy takes effect at the end of the frame.
				GameObject usedItemButton = moneyParent.transform.Find(moneyItemName).gameObject;
				Destroy(usedItemButton);

				CloseUseItemCheckPanel();

				// Lowers the saved count by one to match the removed button, so the next load
				// rebuilds one fewer.
				PlayerPrefs.SetInt(moneyItemName + "_Number", PlayerPrefs.GetInt(moneyItemName + "_Number") - 1);

			}
			else if(goldItem!= GoldItem.NONE)//gold系アイテムの処理
			{
				switch(goldItem)
				{
					case (GoldItem.MONEY):
						// A Gold-bought item that converts into 100000 Money, saved right away.
						A.Money += 100000;
						PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(),A.Money);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"Moneyが100000増えたよ");
						break;
					case (GoldItem.HOURGLASS):
						// Lowers TrueAge by 48 and saves it.
						MM.TrueAge -= 48;
						PlayerPrefs.SetInt(MonsterStatus.TRUE_AGE.ToString(), MM.TrueAge);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.SMILE,"なんだか若返ったみたいだね");
						break;
					case (GoldItem.BAG):
						break;
					case (GoldItem.CHEST):
						break;
					case (GoldItem.LIFE_SCROLL):
						// Each scroll adds a fixed 10 to one stat and saves it under that stat's
						// key.
						MM.Life += 10;
						PlayerPrefs.SetInt(MonsterStatus.LIFE.ToString(), MM.Life);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ライフが10上がったよ");
						break;
					case (GoldItem.POWER_SCROLL):
						MM.Power += 10;
						PlayerPrefs.SetInt(MonsterStatus.POWER.ToString(), MM.Power);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"ちからが10上がったよ");
						break;
					case (GoldItem.WISDOM_SCROLL):
						MM.Wisdom += 10;
						PlayerPrefs.SetInt(MonsterStatus.WISDOM.ToString(), MM.Wisdom);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"かしこさが10上がったよ");
						break;
					case (GoldItem.HIT_SCROLL):
						MM.Hit += 10;
						PlayerPrefs.SetInt(MonsterStatus.HIT.ToString(), MM.Hit);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"命中が10上がったよ");
						break;
					case (GoldItem.AVOIDANCE_SCROLL):
						MM.Avoidance += 10;
						PlayerPrefs.SetInt(MonsterStatus.AVOIDANCE.ToString(), MM.Avoidance);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"回避が10上がったよ");
						break;
					case (GoldItem.ROBUSTNESS_SCROLL):
						MM.Robustness += 10;
						PlayerPrefs.SetInt(MonsterStatus.ROBUSTNESS.ToString(), MM.Robustness);
						M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL,"丈夫さが10上がったよ");
						break;
				}
				// Same single-button removal and count decrement as in the Money branch.
				GameObject usedItemButton = goldParent.transform.Find(goldItemName).gameObject;
				Destroy(usedItemButton);

				CloseUseItemCheckPanel();

				PlayerPrefs.SetInt(goldItemName + "_Number", PlayerPrefs.GetInt(goldItemName + "_Number") - 1);
			}
			// After either branch, stats are refreshed, P.Status is called, and today's date is
			// stored. Later calls then take the refusal branch until itemUsed is recomputed.
			MM.GetStatus();
			P.Status();
			itemUsed = true;

			PlayerPrefs.SetString("itemUsedDate", D.Today);

			CloseUseItemCheckPanel();

		}
		else if(itemUsed)
		{
			M.Talk(Character.FIA.ToString(),(int)FIA_Face.NATURAL, "アイテムは1週間に1個までだよ");
			CloseUseItemCheckPanel();
		}
	}
	/// <summary>
	/// Maps an item to its selector method group, stores it in the field and returns it. For NONE
	/// no case matches, so whatever the field held before is returned.
	/// </summary>
	public UnityAction MoneyItemMethod(MoneyItem mi)
	{
		switch(mi)
		{
			case(MoneyItem.PORTION): moneyItemMethod = Portion; break;
			case(MoneyItem.HERB): moneyItemMethod = Herb; break;
			case(MoneyItem.DRUG): moneyItemMethod = Drug; break;
			case(MoneyItem.RED_GEM): moneyItemMethod = RedGem; break;
			case(MoneyItem.BLUE_GEM): moneyItemMethod = BlueGem; break;
			case(MoneyItem.GREEN_GEM): moneyItemMethod = GreenGem; break;
		}
		return moneyItemMethod;
	}
	/// <summary>
	/// Gold counterpart of MoneyItemMethod, with the same behaviour for NONE.
	/// </summary>
	public UnityAction GoldItemMethod(GoldItem gi)
	{
		switch(gi)
		{
			case(GoldItem.MONEY): goldItemMethod = Money; break;
			case(GoldItem.HOURGLASS): goldItemMethod = HourGlass; break;
			case(GoldItem.BAG): goldItemMethod = Bag; break;
			case(GoldItem.CHEST): goldItemMethod = Chest; break;
			case(GoldItem.LIFE_SCROLL): goldItemMethod = LifeScroll; break;
			case(GoldItem.POWER_SCROLL): goldItemMethod = PowerScroll; break;
			case(GoldItem.WISDOM_SCROLL): goldItemMethod = WisdomScroll; break;
			case(GoldItem.HIT_SCROLL): goldItemMethod = HitScroll; break;
			case(GoldItem.AVOIDANCE_SCROLL): goldItemMethod = AvoidanceScroll; break;
			case(GoldItem.ROBUSTNESS_SCROLL): goldItemMethod = RobustnessScroll; break;
		}
		return goldItemMethod;
	}
	/// <summary>
	/// Each selector below follows one pattern: set its side's enum and name, reset the other side
	/// to NONE, and set the display name and unit price. For example, Portion selects a 300 Money
	/// item.
	/// </summary>
	public void Portion()
	{
		moneyItem = MoneyItem.PORTION;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "ポーション";
		cost = 300;
	}
	public void Herb()
	{
		moneyItem = MoneyItem.HERB;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "薬草";
		cost = 200;
	}
	/// <summary>
	/// Priced at 250; when used, it picks a random stat as traced in UseItem.
	/// </summary>
	public void Drug()
	{
		moneyItem = MoneyItem.DRUG;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "あやしい薬";
		cost = 250;
	}
	/// <summary>
	/// The three gem selectors each cost 1000 Money.
	/// </summary>
	public void RedGem()
	{
		moneyItem = MoneyItem.RED_GEM;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "ジェム（赤）";
		cost = 1000;
	}
	public void BlueGem()
	{
		moneyItem = MoneyItem.BLUE_GEM;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "ジェム（青）";
		cost = 1000;
	}
	public void GreenGem()
	{
		moneyItem = MoneyItem.GREEN_GEM;
		moneyItemName = moneyItem.ToString();
		goldItem = GoldItem.NONE;

		itemName = "ジェム（緑）";
		cost = 1000;
	}
	/// <summary>
	/// Costs 300 Gold; when used, it adds 100000 Money.
	/// </summary>
	public void Money()
	{
		goldItem = GoldItem.MONEY;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "Money";
		cost = 300;
	}
	/// <summary>
	/// Costs 1000 Gold; when used, it lowers TrueAge by 48.
	/// </summary>
	public void HourGlass()
	{
		goldItem = GoldItem.HOURGLASS;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "砂時計";
		cost = 1000;
	}
	public void Bag()
	{
		goldItem = GoldItem.BAG;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "バッグ";
		cost = 500;
	}
	public void Chest()
	{
		goldItem = GoldItem.CHEST;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "チェスト";
		cost = 1000;
	}
	/// <summary>
	/// The six scroll selectors each cost 50 Gold and differ only in the stat UseItem raises.
	/// </summary>
	public void LifeScroll()
	{
		goldItem = GoldItem.LIFE_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（黄）";
		cost = 50;
	}
	public void PowerScroll()
	{
		goldItem = GoldItem.POWER_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（赤）";
		cost = 50;
	}
	public void WisdomScroll()
	{
		goldItem = GoldItem.WISDOM_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（緑）";
		cost = 50;
	}
	public void HitScroll()
	{
		goldItem = GoldItem.HIT_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（紫）";
		cost = 50;
	}
	public void AvoidanceScroll()
	{
		goldItem = GoldItem.AVOIDANCE_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（水）";
		cost = 50;
	}
	public void RobustnessScroll()
	{
		goldItem = GoldItem.ROBUSTNESS_SCROLL;
		goldItemName = goldItem.ToString();
		moneyItem = MoneyItem.NONE;

		itemName = "巻物（青）";
		cost = 50;
	}
}
