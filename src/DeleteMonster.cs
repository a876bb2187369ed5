/*
 * Holds a monster's stats as serialized fields, plus two enums that each name the same fifteen
 * stats, the second with a SAVE_ prefix. Only Start has a body: it takes the MyMonster component
 * from the same GameObject.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

public class DeleteMonster:UnityEngine.MonoBehaviour
{
	 [UnityEngine.SerializeField] private MyMonster MM;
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
 	 [UnityEngine.SerializeField] private UnityEngine.GameObject slotNumberObject;
 	 [UnityEngine.SerializeField] private System.Collections.Generic.List<int> lifeList= new System.Collections.Generic.List<int>();
 	
	
 	private void Start ()
 	{
 		// In the Workshop scene, MyMonster is added to GameSystem alongside this component, so the
 		// lookup finds it there.
 		MM= GetComponent<MyMonster>();
 	}	
 	private void Update ()
 	{
 	}
 	
 	/// <summary>
 	/// The members take the int values 0 to 14 in the order written, from MONSTER_NAME to STRESS.
 	/// </summary>
 	public enum MonsterStatus
 	{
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
 		STRESS
 	}
 	
 	public enum Save
 	{
 		SAVE_MONSTER_NAME,
 		SAVE_NICKNAME,
 		SAVE_LIFE,
 		SAVE_POWER,
 		SAVE_WISDOM,
 		SAVE_HIT,
 		SAVE_AVOIDANCE,
 		SAVE_ROBUSTNESS,
 		SAVE_AGE,
 		SAVE_TRUE_AGE,
 		SAVE_MOVE_SPEED,
 		SAVE_AP_SPEED,
 		SAVE_LIFESPAN,
 		SAVE_FATIGUE,
 		SAVE_STRESS
 	}
}
