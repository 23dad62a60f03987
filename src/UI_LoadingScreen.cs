/*
 * Loads LevelToLoad in the background with scene activation held back. A percentage and a bar
 * count up one step per frame toward the real progress, and the scene activates once the display
 * reaches 100.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_LoadingScreen : MonoBehaviour {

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

    IEnumerator DisplayLoadingScreen(string level)
    {
        int displayProgress = 0;
        int toProgress = 0;

        async = Application.LoadLevelAsync(level); 
        // With activation held back, progress stops at 0.9, which is why the loop below waits for
        // 0.9 rather than 1.
        async.allowSceneActivation = false;


        // When the load is already at the displayed value, this outer loop waits a frame for
        // progress to move.
        while (async.progress < 0.9f)
        {
            toProgress = (int)(async.progress * 100);
            while (displayProgress < toProgress)
            {
                displayProgress++;
                ProgressText.text = displayProgress + "%";
                // Integer division makes the bar grow in whole steps every ten percent; 47 gives
                // an x scale of 4.
                BarScale.localScale = new Vector2(displayProgress / 10, BarScale.localScale.y);
                yield return null;
            }
            yield return null;
        }

        // The last stretch is counted up without waiting on the load, and since every step costs a
        // frame, reaching 100 takes at least 100 frames in total.
        toProgress = 100;
        while (displayProgress < toProgress)
        {
            displayProgress++;
            ProgressText.text = displayProgress + "%";
            BarScale.localScale = new Vector2(displayProgress / 10, BarScale.localScale.y);
            yield return null;
        }
        yield return null;
        async.allowSceneActivation = true;


    }

}
