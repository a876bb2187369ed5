/*
 * On start, fetches the sibling Date and SceneTransition components, calls GetDate then WriteDate
 * on Date, and starts SceneTransition's fade-in.
 */
using UnityEngine;
using UnityEngine.UI;

public class FarmUI : MonoBehaviour
{
    // =======================================
    /* === 初期化 === */
    [SerializeField]
    private SceneTransition ST;
    [SerializeField]
    private Date D;
    void Start()
    {
        D = gameObject.GetComponent<Date>();
        ST = GetComponent<SceneTransition>();

        D.GetDate();
        D.WriteDate();
        ST.OnFadeIn();
    }

    //　===============================
    /* === 基本状態　=== */
    void Update()
    {

    }
}
