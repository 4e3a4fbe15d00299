using UnityEngine;
using UnityEngine.UI;

public class LevelTimer : MonoBehaviour
{

	public int maxTime = 100;
	public float timerNow;
	private Image countImg;
	private Text countTxt;
	public bool startTimer;
	// Use this for initialization
	void Start () {
		countImg = GetComponent<Image>();
		countTxt =GetComponentInChildren<Text>();
		
	}
    /// <summary>
    /// Starts counting from the current timerNow, which is reset only when time runs out.
    /// </summary>
    public void CountDown(int time)
    {
        startTimer = true;
        maxTime = time;
    }
	// Update is called once per frame
	void Update () {
		if (startTimer)
		{
			if(timerNow < maxTime)
			{
				timerNow += Time.deltaTime;
				// The fill is the fraction of time left: maxTime 60 with 15 elapsed gives 0.75.
				countImg.fillAmount = (maxTime - timerNow)/maxTime;
				countTxt.text = (maxTime - (int)(timerNow)).ToString();
			}
			else
			{
                // When time is out the player dies and the timer waits for another CountDown.
                FindObjectOfType<FPSPlayer>().Die();
                countImg.fillAmount = 1;
                startTimer = false;
                timerNow = 0;
			}
		}
		
	}
}
