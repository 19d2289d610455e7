using UnityEngine;
using UnityEngine.UI;

public class UI : MonoBehaviour
{
    public Text timeText;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetTime(float seconds)
    {
        // Hours are not shown, so the display wraps to 00:00:00 after an hour.
        System.TimeSpan time = System.TimeSpan.FromSeconds(seconds);

        string formattedTime = string.Format("{0:D2}:{1:D2}:{2:D2}",
                time.Minutes,
                time.Seconds,
                Mathf.FloorToInt(time.Milliseconds / 10f));

        timeText.text = formattedTime;
    }
}
