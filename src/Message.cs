/*
 * Shows a character's dialogue in the message box with a typewriter effect, split into pages. Talk
 * picks the portrait, stores the text and shows the box; Update then reveals one character per
 * textSpeed seconds until a page limit is hit, lets a click finish the page, blinks the click
 * icon, and on the next click clears the page or, once all text is shown, hides the box and sets
 * the end flag that callers poll through GetIsEndMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message : MonoBehaviour
{
	/// <summary>
	/// Page state: textLength and nowLine count characters and line breaks on the current page,
	/// nowTextNum is the position in the whole message, and isOneMessage is true while a full page
	/// waits for a click.
	/// </summary>
	private Text    			messageText;
	private string  			message;
	private int					textLength;
	private int		 			nowLine;
	private float	 			elapsedTime;
	private int		 			nowTextNum;
	private Image   			clickIcon;
	private bool 	isOneMessage;

	/// <summary>
	/// A page ends after 90 characters or 3 line breaks by default, whichever comes first.
	/// </summary>
	[SerializeField]
	private int     			maxTextLength = 90;
	[SerializeField]
	private int     			maxLine  	  = 3;
	[SerializeField]
	private float   			textSpeed 	  = 0.05f;
	[SerializeField]
	private float   			clickFlashTime  = 0.2f;

	[SerializeField]
	private bool    			isEndMessage;

	public Sprite[] FIAImage;
	
	public Sprite[] KARENImage;

	public Image    charaImage;

	[SerializeField]
	private Character 			character;


	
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
		LOOK_WELL,
	}

	public enum KAREN_Face
	{
		NATURAL,
		SMILE,
		SMILE2,
		WELL,
		SAD,
		ANGRY,
	}

	#region method

	void Awake()
	{
		// Portraits are loaded from Resources folders and picked by face number in SetMessageBox.
		FIAImage    = Resources.LoadAll<Sprite>("FIA/");
		KARENImage  = Resources.LoadAll<Sprite>("KAREN/");
		charaImage  = GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox/Chara").GetComponent<Image>();
	}

	void Start()
	{
		FIAImage    = Resources.LoadAll<Sprite>("FIA/");	
		KARENImage  = Resources.LoadAll<Sprite>("KAREN/");
		charaImage  = GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox/Chara").GetComponent<Image>();
	}

	void Update()
	{
		if(isEndMessage)
		{
			return;
		}

		// Stays null until the first Talk call, so nothing runs before then.
		if(message == null)
		{
			return;
		}

		if(!isOneMessage)
		{
			if(elapsedTime >= textSpeed)
			{
				messageText.text += message[nowTextNum];
				
				if(message[nowTextNum] == '\n') 
				{
					nowLine++;
				}

				nowTextNum++;
				textLength++;
				elapsedTime = 0.0f;

				// With the defaults, a 200-character message with no line breaks stops at 90, then
				// at 180, and the last 20 characters form a third page.
				if(nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
				{
					isOneMessage = true;
				}
			}
			elapsedTime += Time.deltaTime;

			// A click while typing copies the rest of the page at once, under the same page limits
			// as the timed path.
			if(Input.GetMouseButtonDown(0))
			{
				string msg = messageText.text;

				for(int i = nowTextNum; i < message.Length; i++)
				{
					msg += message[i];
					
					if(message[i] == '\n') 
					{
						nowLine++;
					}

					nowTextNum++;
					textLength++;

					if(nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
					{
						messageText.text = msg;
						isOneMessage = true;
						break;
					}
				}
			}
		}
		else 
		{
			elapsedTime += Time.deltaTime;
			if(elapsedTime >= clickFlashTime)
			{
				// Toggling every clickFlashTime seconds makes the icon blink while the page waits.
				clickIcon.enabled = !clickIcon.enabled;
				elapsedTime = 0.0f;
			}

			if(Input.GetMouseButtonDown(0))
			{
				messageText.text = string.Empty;
				nowLine = 0;
				clickIcon.enabled = false;
				elapsedTime = 0.0f;
				textLength = 0;
				isOneMessage = false;
				// Only when the whole message has been shown does a click end the dialogue;
				// otherwise the cleared box goes on with the next page.
				if(nowTextNum >= message.Length)
				{
					nowTextNum = 0;
					isEndMessage = true;	
					GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox").gameObject.SetActive(false);
				}
			}
		}
	}

	public void SetMessageBox(string chara, int faceNumber, string message)
	{
		clickIcon = GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox/Click").GetComponent<Image>();
		clickIcon.enabled = false;

		messageText = GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox/Text").GetComponent<Text>();
		messageText.text = string.Empty;

		switch(chara)
		{
			case ("FIA"):

				float alpha = 1f;
				
				// With FIA_Escape set to true the portrait turns transparent and any line not
				// using the LOOK face is replaced by a single space; with false it is made opaque;
				// any other value leaves the alpha as it was.
				if(PlayerPrefs.GetString("FIA_Escape") == "true" )
				{
					alpha = 0f;
					charaImage.color = new Color(charaImage.color.r, charaImage.color.g, charaImage.color.b, alpha);
					if(faceNumber == (int)FIA_Face.LOOK)
					{
						alpha = 1f;
						charaImage.color = new Color(charaImage.color.r, charaImage.color.g, charaImage.color.b, alpha);
					}
					else
					{
						message = " ";
					}
				}
				else if(PlayerPrefs.GetString("FIA_Escape") == "false" )
				{
					alpha = 1f;
					charaImage.color = new Color(charaImage.color.r, charaImage.color.g, charaImage.color.b, alpha);
				}

				// faceNumber indexes the loaded sprite array directly, so it must be within the
				// array's length.
				charaImage.sprite = FIAImage[faceNumber];

				break;

			case ("KAREN"):
				charaImage.sprite = KARENImage[faceNumber];

				break;
		}
		



		SetMessage(message);

		GameObject.Find("Canvas").transform.Find("MessageBox/CharaMessageBox").gameObject.SetActive(true);

		// Clearing the end flag here is what makes callers' waits block until this new line has
		// been read through.
		isEndMessage = false;
		nowTextNum = 0;
	}

	private void SetMessage(string message)
	{
		this.message = message;
	}

	public void Talk(string chara, int faceNumber, string message)
	{
		SetMessageBox(chara, faceNumber, message);
	}

	public bool GetIsEndMessage()
	{
		return isEndMessage;
	}

	public Sprite[] GetFIAImage
	{
		get { return FIAImage; }
		set { FIAImage = value; }
	}

	public Sprite[] GetKARENImage
	{
		get { return KARENImage; }
		set { KARENImage = value; }
	}

	#endregion
}
