using UnityEngine;

// sits on the IAP sheet
public class iapManager : MonoBehaviour {
    public void enableIAPPanel() {
        gameObject.SetActive(true);
    }
}
