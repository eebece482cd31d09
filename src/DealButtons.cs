/*
 * Slides between menu panels. Start instantiates the prefab for MyDefine.panelID under Panel at x
 * 0. SetID spawns the requested prefab at x 800 and starts a slide, during which Update moves both
 * panels left by speed each frame. When the new panel reaches x 0, the old panel is destroyed and
 * the new one becomes current. MyDefine.menuPanelIsMoving is set for the duration of the slide.
 */
using UnityEngine;

public class DealButtons : MonoBehaviour
{
    int id = 0;
    public GameObject[] panels;
    GameObject nowPanel, newPanel;

    Transform nowPanelTransform;
    Transform newPanelTransform;

    int speed = 40;

    bool isComplete = true;
    bool isStart = false;
    public void SetID(int theID)
    {
        // Requests made during a slide, or for the panel already shown (initially
        // MyDefine.panelID), are ignored, so only one slide runs at a time.
        if (!isComplete)
            return;
        if (theID == id)
            return;
        id = theID;
        newPanel = Instantiate(panels[id]) as GameObject;
        newPanelTransform = newPanel.transform;
        newPanelTransform.parent = GameObject.Find("Panel").transform;
        newPanelTransform.localPosition = new Vector3(800, 0, -0.5f);
        newPanelTransform.localScale = new Vector3(1, 1, 1);

        isStart = true;
        MyDefine.menuPanelIsMoving = true;

        isComplete = false;
    }

    void Start()
    {
        id = MyDefine.panelID;
        nowPanel = Instantiate(panels[id]) as GameObject;
        nowPanel.transform.parent = GameObject.Find("Panel").transform;
        nowPanel.transform.localPosition = new Vector3(0, 0, -0.5f);
        nowPanel.transform.localScale = new Vector3(1, 1, 1);
        nowPanelTransform = nowPanel.transform;

        
    }

    void Update()
    {
        if (isStart)
        {
            // Starting from x 800 at 40 units per frame, the slide takes 20 frames and ends at
            // exactly 0.
            if (newPanelTransform.localPosition.x > 0)
            {
                newPanelTransform.localPosition = new Vector3(newPanelTransform.localPosition.x - speed, 0, -0.5f);
                nowPanelTransform.localPosition = new Vector3(nowPanelTransform.localPosition.x - speed, 0, -0.5f);
            }
            else
            {
                Destroy(nowPanel);
                nowPanel = newPanel;
                nowPanelTransform = nowPanel.transform;
                isComplete = true;
                isStart = false;
                MyDefine.menuPanelIsMoving = false;
            }
        }
    }
}
