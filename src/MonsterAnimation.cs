/*
 * Test controls for a monster model: number keys 1 to 8 fire Animator triggers and key 9 calls
 * Attack2 on the Bitcoin component of the MonsterData object.
 */
using UnityEngine;

public class MonsterAnimation : MonoBehaviour
{
	public Animator anim;
	public BattleDamage BD;
	public Bitcoin  B;
	// Start is called before the first frame update
	void Start()
	{
		anim = GetComponent<Animator>();
		BD = GameObject.Find("GameSystem").GetComponent<BattleDamage>();
		B = GameObject.Find("MonsterData").GetComponent<Bitcoin>();
	}

	// Update is called once per frame
	void Update()
	{
		// Trigger names must match parameters in the Animator controller, or SetTrigger has no
		// effect.
		if(Input.GetKeyDown("1"))
		{
			anim.SetTrigger("Tackle");
		}
		if(Input.GetKeyDown("2"))
		{
			anim.SetTrigger("Sorrow");
		}
		if(Input.GetKeyDown("3"))
		{
			anim.SetTrigger("Collapse");
		}
		if(Input.GetKeyDown("4"))
		{
			anim.SetTrigger("Glad");
		}
		if(Input.GetKeyDown("5"))
		{
			anim.SetTrigger("Hit");
		}
		if(Input.GetKeyDown("6"))
		{
			anim.SetTrigger("Press");
		}
		if(Input.GetKeyDown("7"))
		{
			anim.SetTrigger("KO");
		}
		if(Input.GetKeyDown("8"))
		{
			anim.SetTrigger("AvoidLeft");
		}
		if(Input.GetKeyDown("9"))
		{
			B.Attack2();
		}
	}
}
