/*
 * Loads LevelToLoad in the background with activation held back and counts a percentage and bar up
 * one step per frame. At 100 it shows a prompt and sets ButtonShow, and the scene activates only
 * once Go is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_LoadingScreen_Touch : MonoBehaviour {

    public GameObject Image_Bar;
    public GameObject Text_Progress;
    public GameObject Text_Loading;
    public string LevelToLoad;
    Text ProgressText;
    RectTransform BarScale;
    Text LoadingText;

    AsyncOperation async;
    public bool ButtonShow;
    public bool Go;

	// Use this for initialization
	void Start () {
        ButtonShow = false;
        Go = false;
        ProgressText = Text_Progress.GetComponent<Text>();
        BarScale = Image_Bar.GetComponent<RectTransform>();
        LoadingText = Text_Loading.GetComponent<Text>();
        StartCoroutine(DisplayLoadingScreen(LevelToLoad));
	}

    void Update()
    {
        // The coroutine assigns async before its first yield inside Start, so it is already set by
        // the first Update. Setting Go before the count ends lets the scene activate as soon as
        // loading completes.
        if (Go)
        {
            async.allowSceneActivation = true;
        }
    }

    IEnumerator DisplayLoadingScreen(string level)
    {
        int displayProgress = 0;
        int toProgress = 0;

        async = Application.LoadLevelAsync(level);
        async.allowSceneActivation = false;


        while (async.progress < 0.9f)
        {
            toProgress = (int)(async.progress * 100);
            while (displayProgress < toProgress)
            {
                displayProgress++;
                ProgressText.text = displayProgress + "%";
                // As with the percentage, integer division steps the bar's x scale from 0 to 10 in
                // whole units.
                BarScale.localScale = new Vector2(displayProgress / 10, BarScale.localScale.y);
                yield return null;
            }
            yield return null;
        }

        toProgress = 100;
        while (displayProgress < toProgress)
        {
            displayProgress++;
            ProgressText.text = displayProgress + "%";
            BarScale.localScale = new Vector2(displayProgress / 10, BarScale.localScale.y);
            yield return null;
        }
        LoadingText.text = "Touch to Continue";
        yield return null;
        ButtonShow = true;

    }

}
