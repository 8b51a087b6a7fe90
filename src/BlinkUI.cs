/*
 * Flips the enabled state of every listed graphic every blinkDelay seconds while IsBlinking is
 * true, timing the flips in FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;



public class BlinkUI : MonoBehaviour
{
    [SerializeField]
    private float blinkDelay = 0.5f;

    [SerializeField]
    private MaskableGraphic[] blinkingUiComponents;

    private bool isBlinking = false;

    private float nextToggleTime;

    public bool IsBlinking
    {
        get { return isBlinking; }
        set
        {
            isBlinking = value;
            // Turning blinking off re-enables every graphic, so none stays hidden mid-blink.
            if (!isBlinking)
            {
                foreach (var item in blinkingUiComponents)
                {
                    item.enabled = true;
                }
            }
        }   
    }

    void Start()
    {
        if (blinkingUiComponents.Length < 1)
        {
            Debug.LogError("Не указан компонент, который должен мигать");
        }
    }

    void FixedUpdate()
    {
        if (isBlinking && nextToggleTime < Time.time)
        {
            foreach (var item in blinkingUiComponents)
            {
                item.enabled = !item.enabled;
            }
            // nextToggleTime stays in the past while idle, so the first flip after blinking starts
            // comes on the next physics step; with blinkDelay 0.5, graphics flip about twice per
            // second.
            nextToggleTime = Time.time + blinkDelay;
        }
    }
}
