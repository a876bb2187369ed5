/*
 * Lets the arrow keys drive the battle buttons, forwarding held and released states to
 * BattleButton while BattleAI reports no animation running.
 */
using UnityEngine;

public class MonsterController : MonoBehaviour
{
	[SerializeField]
	private BattleButton BB;

	[SerializeField]
	private BattleAI BAI;
	void Start()
	{
		BB = GetComponent<BattleButton>();
		BAI = GetComponent<BattleAI>();
	}

	void Update()
	{
		if(!BAI.Anim)
		{
			if(Input.GetKey(KeyCode.RightArrow))
			{
				BB.RightButtonDown();
			}
			else if(Input.GetKeyUp(KeyCode.RightArrow))
			{
				BB.RightButtonUp();
			}

			if(Input.GetKey(KeyCode.LeftArrow))
			{
				BB.LeftButtonDown();
			}
			else if(Input.GetKeyUp(KeyCode.LeftArrow))
			{
				BB.LeftButtonUp();
			}
		}
		
	}
}
