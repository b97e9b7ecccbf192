using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message shown on screen.
/// </summary>
public class TIP : MonoBehaviour
{
    [SerializeField] private Text text;

    public void ShowMessage(string msg)
    {
        text.text = msg;
        text.gameObject.SetActive(true);
    }
}
