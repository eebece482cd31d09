using UnityEngine;
using DG.Tweening;

public class CopyrightPanel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Nothing here calls this, so it must be triggered from outside, by message or animation
    /// event.
    /// </summary>
    void CopyrightPanelOver()
    {
        Destroy(this.gameObject);
        Application.LoadLevel("SniperWelcome"); //转到下个加载场景  
    }
}
