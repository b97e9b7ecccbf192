/*
 * A story-selection button. A click plays the click sound, then starts the chosen story at once
 * for the main story, or only after SDKManager reports the reward click for the others. In test
 * mode it requests a full-screen video on slot 3 and starts the story without waiting. OnEnable
 * shows the saved progress out of fullProgress, read from PlayerPrefs under a key built from the
 * story type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StoryButton : MonoBehaviour
{
    public bool IsTest; 
    public StoryType select;
    Button button;

    public string fullProgress;
    Text text;


    private void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            SoundManager.Instance.OverridePlayOneShot(AudioClipType.BUTTON_CLICKED);

            if (IsTest)
            {
                SDKManager.Instance.AdShowRequest_Unity(ADSort.FULLSCREENVIDEO, 3);
                OnClickEventCallBack();
                return;
            }

            if (select == StoryType.STORY_Main)
            {
                OnClickEventCallBack();
            }
            else
            {
                // The story starts only if onAdClick later receives slot 101's click; until then
                // nothing changes.
                SDKManager.Instance.OnADClick(OnClickEventCallBack);
            }
        });
    }

    /// <summary>
    /// The game is reset through GameManager and unpaused before SelectEvent starts the selected
    /// story.
    /// </summary>
    void OnClickEventCallBack()
    {
        GameManager.Instance.OpenStory(false);
        GameManager.Instance.OnQueenClear();

        GameManager.Instance.StopAllCoroutines();
        GameManager.Instance.InitGameResult();

        GameManager.Instance.Pause(false);

        GameManager.Instance.SelectEvent(select);
    }

    /// <summary>
    /// The key is "StoryProgress" plus the enum name, for example "StoryProgressSTORY_Main"; a
    /// missing key reads as 0.
    /// </summary>
    public  int curProgress { get { return PlayerPrefs.GetInt("StoryProgress" + select.ToString(), 0); } set { PlayerPrefs.SetInt("StoryProgress" + select.ToString(), value); } }

    /// <summary>
    /// True once any value is stored under this key, including 0.
    /// </summary>
    public bool show { get { return PlayerPrefs.HasKey("StoryProgress" + select.ToString()); } }
    private void OnEnable()
    {
        text = GetComponentInChildren<Text>();
        if (text) text.text = curProgress.ToString() + " / " + fullProgress;

        // Both this story and test mode hide the progress label after its text is set.
        if (select == StoryType.STORY_3_1 && text)
        {
            text.gameObject.SetActive(false);
        }

        if (IsTest&&text)
        {
            text.gameObject.SetActive(false);
        }
    }

}
