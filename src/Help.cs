using UnityEngine;

/// <summary>
/// Shows or hides the Help panel under Canvas by name.
/// </summary>
public class Help : MonoBehaviour
{
  // Start is called before the first frame update
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }

  // ヘルプ画面を開く
  public void OpenHelp()
  {
    // Transform.Find also finds the panel while it is inactive, so opening works from a hidden
    // state.
    GameObject o = GameObject.Find("Canvas").transform.Find("Help").gameObject;
    o.SetActive(true);
  }

  // ヘルプ画面を閉じる
  public void CloseHelp()
  {
    GameObject o = GameObject.Find("Canvas").transform.Find("Help").gameObject;
    o.SetActive(false);
  }
}
