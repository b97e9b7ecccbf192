/*
 * Plays the configured clip through the shared SoundManager each time the Button on this object is
 * clicked; an object without a Button is left alone.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundButton : MonoBehaviour
{
    [SerializeField] private AudioClipType clipType;
    void Start()
    {
        if (!GetComponent<Button>()) return;
        GetComponent<Button>().onClick.AddListener(() =>
        {
            SoundManager.Instance.OverridePlayOneShot(clipType);
        });
    }
}
