/*
 * Derives a monster's age in years and months from its Age counter when the component starts, and
 * writes both values to PlayerPrefs.
 */
using UnityEngine;

public class AgeCalculation : MonoBehaviour
{
    [SerializeField] private MyMonster MM;
    void Start()
    {
        MM = gameObject.GetComponent<MyMonster>();

        AgeCalculator();
    }

    void Update()
    {
        
    }

    public void AgeCalculator()   //1歳は48話を必要とする
    {
        if (MM.Age >= 48) MM.AgeYear = MM.Age / 48; else MM.AgeYear = 0;  //年がつくかどうか

        // Example: Age 100 gives year 2 and a remainder of 4, so month 1. Any remainder under 4
        // yields month 0.
        if (MM.Age >= 4)if (MM.Age % 48 >= 4) MM.AgeMonth = (MM.Age % 48) / 4; else MM.AgeMonth = 0;  //年のあまりが4以上あるか(12ヶ月制を使うので＊４倍で計算してる)
        else MM.AgeMonth = 0;

        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_YEAR.ToString(), MM.AgeYear);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_MONTH.ToString(), MM.AgeMonth);

        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_YEAR.ToString(), MM.AgeYear);
        PlayerPrefs.SetInt(MyMonster.MonsterStatus.AGE_MONTH.ToString(), MM.AgeMonth);
    }
}
