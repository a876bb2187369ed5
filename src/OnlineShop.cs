using UnityEngine;

/// <summary>
/// Opens or closes the OnlineShop panel and keeps a flag in step with it.
/// </summary>
public class OnlineShop : MonoBehaviour
{
  [SerializeField] private bool onOnlineShop;

  // Start is called before the first frame update
  void Start()
  {
    
  }

  // Update is called once per frame
  void Update()
  {
    
  }

  public void OpenOnlineShop()
  {
    onOnlineShop = true;
    GameObject panel = GameObject.Find("Canvas").transform.Find("OnlineShop").gameObject;
    panel.SetActive(true);
  }

  public void CloseOnlineShop()
  {
    onOnlineShop = false;
    GameObject panel = GameObject.Find("Canvas").transform.Find("OnlineShop").gameObject;
    panel.SetActive(false);
  }

  public bool OnOnlineShop
  {
    get { return onOnlineShop; }
    // Setting the flag directly does not show or hide the panel.
    set { onOnlineShop = value; }
  }
}
