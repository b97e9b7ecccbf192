using UnityEngine;

/// <summary>
/// Persistent game state: the story panel, the queen on screen, the game result and the current
/// story.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (!instance)
            {
                // As in SoundManager, the scene instance is expected to have run Awake first.
                instance = new GameManager();
            }
            return instance;
        }
    }

    private GameManager()
    {
    }

    [SerializeField] private GameObject storyPanel;
    [SerializeField] private GameObject queen;
    [SerializeField] private GameObject resultPanel;
    public StoryType curStory;

    private void Awake()
    {
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }

    /// <summary>
    /// Opening the panel again enables the story buttons, which refreshes their labels.
    /// </summary>
    public void OpenStory(bool open)
    {
        storyPanel.SetActive(open);
    }

    public void OnQueenClear()
    {
        queen.SetActive(false);
    }

    public void InitGameResult()
    {
        resultPanel.SetActive(false);
    }

    public void Pause(bool pause)
    {
        Time.timeScale = pause ? 0 : 1;
    }

    public void SelectEvent(StoryType story)
    {
        curStory = story;
        print("SelectEvent: " + story);
    }
}
