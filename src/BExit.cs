/*
 * Shows the exit panel half a second after a click, enabling its TweenScale so the panel animates
 * in. Clicks are ignored while the panel is already active.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class BExit : MonoBehaviour
{
    public GameObject exitPanel;

    TweenScale exitTweenScale;

    void Awake()
    {
        // The exit panel must carry a TweenScale, because Show enables it on every open.
        exitTweenScale = exitPanel.GetComponent<TweenScale>();
    }

    void Show()
    {
        exitPanel.SetActive(true);

        exitTweenScale.enabled = true;

    }

    // Use this for initialization
    void Start()
    {
        GetComponent<UIButtonSound>().volume = MyDefine.volumn;
    }

    void OnClick()
    {
        if (!exitPanel.activeSelf)
        {
            StartCoroutine(ShowExit());

        }

    }

    IEnumerator ShowExit()
    {
        gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
        // The half-second wait runs in scaled time.
        yield return new WaitForSeconds(0.5f);
        Show();
    }
    void Update()
    {
    }
}
