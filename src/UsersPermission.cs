/*
 * Shows a first-run consent panel until the player agrees, using portrait or landscape art
 * depending on the screen orientation. Agreement is stored in PlayerPrefs, and the other buttons
 * open the policy pages in the browser.
 */
using UnityEngine;
using UnityEngine.UI;

public class UsersPermission : MonoBehaviour
{
    private GameObject bgMask;
    private GameObject bgPortrait;
    private GameObject bgLandscape;
    private const string UsersPermissionConst = "UsersPermission";
    
    void Awake()
    {
        // The children must carry exactly these names; otherwise Find returns null and reading
        // .gameObject throws.
        bgMask = transform.Find("bgMask").gameObject;
        bgPortrait = transform.Find("BgPortrait").gameObject;
        bgLandscape = transform.Find("BgLandscape").gameObject;
    }

    void Start()
    {
        print(Screen.orientation);
        // A stored 0 or a missing key means the player has not agreed yet; any orientation other
        // than Portrait, including LandscapeRight, gets the landscape art.
        if (PlayerPrefs.GetInt(UsersPermissionConst,0) == 0)
        {
            bgMask.SetActive(true);
            if (Screen.orientation == ScreenOrientation.LandscapeLeft)
            {
                bgLandscape.SetActive(true);
            }
            else if (Screen.orientation == ScreenOrientation.Portrait)//手机竖屏
            {
                
                bgPortrait.SetActive(true);
            }
            else
            {
                bgLandscape.SetActive(true);
            }
        }
    }

    public void OnClickAgree()
    {
        
        gameObject.SetActive(false);
        // Storing 1 keeps Start from showing the panel again on later launches.
        PlayerPrefs.SetInt(UsersPermissionConst,1);
    }

    public void OnClickDisAgree()
    {
        print("ApplicationQuit");
    }

    public void OnClickPrivacyPolicy()
    {
        Application.OpenURL("http://203.0.113.10:8001/privacy/privacy_game.html");
    }

    public void OnClickUserAgreement()
    {
        Application.OpenURL("http://203.0.113.10:8001/privacy/user_agreement_game.html");
        
    }
}
